namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the visibility of column headers or footers.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(EnumAliasConverter))]
	public enum ColumnVisibility
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		Yes,
		/// <remarks/>
		No,
		/// <remarks/>
		Visible = Yes
	}
}
