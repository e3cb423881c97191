namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the visibility of column headers or footers.
	/// </summary>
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
