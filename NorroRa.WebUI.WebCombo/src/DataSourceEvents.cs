namespace NorroRa.WebUI.WebCombo
{
	/// <summary>
	/// Represents the method that will handle the row event of a RowBindedCombo.
	/// </summary>
	/// <param name="sender">
	/// The source of the event.
	/// </param>
	/// <param name="e">
	/// A DataSourceEventArgs that contains the event data.
	/// </param>
	public delegate void DataSourceEventHandler(object sender, DataSourceEventArgs e);
}
