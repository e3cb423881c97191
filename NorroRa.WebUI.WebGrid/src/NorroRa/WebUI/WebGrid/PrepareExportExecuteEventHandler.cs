namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to a report about to be exported.
	/// </summary>
	public delegate void PrepareExportExecuteEventHandler(object sender, PrepareExportExecuteEventArgs e);
}
