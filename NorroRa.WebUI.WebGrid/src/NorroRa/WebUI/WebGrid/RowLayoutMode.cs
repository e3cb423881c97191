namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the layout of a table row.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(EnumAliasConverter))]
	public enum RowLayoutMode
	{
		/// <remarks/>
		PlainColumn,
		/// <remarks/>
		ColumnSet,
		/// <remarks/>
		Columns = PlainColumn
	}
}
