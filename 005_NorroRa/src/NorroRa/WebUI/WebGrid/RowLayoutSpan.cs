namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies how a row layout cell is spanned.
	/// </summary>
	public enum RowLayoutSpan
	{
		/// <remarks/>
		None,
		/// <remarks/>
		Row,
		/// <remarks/>
		Column,
		/// <remarks/>
		No = None
	}
}
