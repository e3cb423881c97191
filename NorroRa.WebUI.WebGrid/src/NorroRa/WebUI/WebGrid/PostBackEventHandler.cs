namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to a postback of the grid.
	/// </summary>
	public delegate void PostBackEventHandler(object sender, PostbackEventArgs e);
}
