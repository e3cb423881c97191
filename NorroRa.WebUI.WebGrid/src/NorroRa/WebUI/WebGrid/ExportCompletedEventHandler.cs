namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to a completed export of the grid.
	/// </summary>
	public delegate void ExportCompletedEventHandler(object sender, ExportCompletedEventArgs e);
}
