namespace NorroRa.WebUI.WebCombo
{
	/// <summary>
	/// The search Mode.
	/// </summary>
	public enum SearchMode
	{
		/// <summary>
		/// Graphic mode.
		/// </summary>
		Graphic,
		/// <summary>
		/// Textual mode.
		/// </summary>
		Text
	}
}
