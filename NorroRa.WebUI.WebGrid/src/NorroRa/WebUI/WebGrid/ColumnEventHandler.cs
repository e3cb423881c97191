namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to a particular grid column.
	/// </summary>
	public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);
}
