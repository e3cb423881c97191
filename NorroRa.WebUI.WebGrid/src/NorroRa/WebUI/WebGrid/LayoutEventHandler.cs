namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to the layout of the grid.
	/// </summary>
	public delegate void LayoutEventHandler(object sender, LayoutEventArgs e);
}
