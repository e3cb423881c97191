namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to an export of the grid.
	/// </summary>
	public delegate void ExportEventHandler(object sender, ExportEventArgs e);
}
