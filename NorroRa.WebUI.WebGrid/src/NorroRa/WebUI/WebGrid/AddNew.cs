namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies whether new rows can be added.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(EnumAliasConverter))]
	public enum AddNew
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		Yes,
		/// <remarks/>
		No,
		/// <remarks/>
		UseParentSetting = Default
	}
}
