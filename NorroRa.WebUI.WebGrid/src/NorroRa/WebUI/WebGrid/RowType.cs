namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the row type.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(EnumAliasConverter))]
	public enum RowType
	{ 
		/// <remarks/>
		Record,
		/// <remarks/>
		NewRecord,
		/// <remarks/>
		GroupHeader,
		/// <remarks/>
		GroupFooter,
		/// <remarks/>
		Item = Record
	}
}
