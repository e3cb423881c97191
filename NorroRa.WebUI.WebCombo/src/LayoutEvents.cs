namespace NorroRa.WebUI.WebCombo
{
	/// <summary>
	/// Represents the method that will handle the layout event of a RowBindedCombo.
	/// </summary>
	/// <param name="sender">
	/// The source of the event.
	/// </param>
	/// <param name="e">
	/// A LayoutEventArgs that contains the event data.
	/// </param>
	public delegate void LayoutEventHandler(object sender, LayoutEventArgs e);
}
