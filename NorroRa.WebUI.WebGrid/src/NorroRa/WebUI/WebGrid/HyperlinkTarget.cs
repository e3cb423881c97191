namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the target window of a hyperlink column.
	/// </summary>
	public enum HyperlinkTarget
	{
		/// <remarks/>
		UseBase,
		/// <remarks/>
		Blank
	}
}
