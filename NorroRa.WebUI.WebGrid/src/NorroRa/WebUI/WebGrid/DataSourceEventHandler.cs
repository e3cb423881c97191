namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to the data source of the grid.
	/// </summary>
	public delegate void DataSourceEventHandler(object sender, DataSourceEventArgs e);
}
