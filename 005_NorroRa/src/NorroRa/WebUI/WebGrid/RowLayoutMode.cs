namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the layout of a table row.
	/// </summary>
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
