namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to a particular grid row.
	/// </summary>
	public delegate void UpdateRowEventHandler(object sender, RowEventArgs e);
}
