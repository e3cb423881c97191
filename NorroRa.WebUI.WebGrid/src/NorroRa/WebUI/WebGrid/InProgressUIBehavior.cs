namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies how the grid shows a callback in progress.
	/// </summary>
	public enum InProgressUIBehavior
	{
		/// <remarks/>
		DisplayMessageBox
	}
}
