namespace NorroRa.WebUI.WebCombo
{
	/// <summary>
	/// Specifies the data type of the column's rows.
	/// </summary>
	public enum ColumnType
	{
		/// <summary>
		/// Column that displays only text.
		/// </summary>
		Text, 
		/// <summary>
		/// Column that displays only glyphs.
		/// </summary>
		Image, 
		/// <summary>
		/// Column that displays text and glyphs.
		/// </summary>
		ImageAndText, 
		/// <summary>
		/// Use a template the column of the table.
		/// </summary>
		Custom
	}
}
