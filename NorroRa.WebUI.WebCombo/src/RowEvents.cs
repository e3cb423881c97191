namespace NorroRa.WebUI.WebCombo
{
	/// <summary>
	/// Represents the method that will handle the row event of a RowBindedCombo.
	/// </summary>
	/// <param name="sender">
	/// The source of the event.
	/// </param>
	/// <param name="e">
	/// A RowEventArgs that contains the event data.
	/// </param>
	public delegate void RowEventHandler(object sender, RowEventArgs e);
}
