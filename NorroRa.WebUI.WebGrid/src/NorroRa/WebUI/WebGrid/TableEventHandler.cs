namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to a whole grid.
	/// </summary>
	public delegate void TableEventHandler(object sender, TableEventArgs e);
}
