namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies whether row headers are shown.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(EnumAliasConverter))]
	public enum RowHeaders
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		Yes,
		/// <remarks/>
		No,
		/// <remarks/>
		NotSet = Default
	}
}
