namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to a row being added.
	/// </summary>
	public delegate void AddRowEventHandler(object sender, RowEventArgs e);
}
