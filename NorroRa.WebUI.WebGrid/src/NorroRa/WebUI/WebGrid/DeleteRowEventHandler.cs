namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to a row being deleted.
	/// </summary>
	public delegate void DeleteRowEventHandler(object sender, RowEventArgs e);
}
