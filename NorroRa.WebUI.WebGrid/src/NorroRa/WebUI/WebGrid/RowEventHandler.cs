namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to a particular grid row.
	/// </summary>
	public delegate void RowEventHandler(object sender, RowEventArgs e);
}
