namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to a particular grid cell.
	/// </summary>
	public delegate void CellEventHandler(object sender, CellEventArgs e);
}
