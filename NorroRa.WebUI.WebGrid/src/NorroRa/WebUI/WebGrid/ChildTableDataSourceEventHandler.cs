namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to the data source of a child table.
	/// </summary>
	public delegate void ChildTableDataSourceEventHandler(object sender, ChildTableDataSourceEventArgs e);
}
