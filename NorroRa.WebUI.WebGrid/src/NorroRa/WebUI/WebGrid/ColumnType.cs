namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the cell content type of a column.
	/// </summary>
	public enum ColumnType
	{
		/// <remarks/>
		Text,
		/// <remarks/>
		CheckBox,
		/// <remarks/>
		Button,
		/// <remarks/>
		HyperLink,
		/// <remarks/>
		Image,
		/// <remarks/>
		ImageAndText,
		/// <remarks/>
		Custom
	}
}
