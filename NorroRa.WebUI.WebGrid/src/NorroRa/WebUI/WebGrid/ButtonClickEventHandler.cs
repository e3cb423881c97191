namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to a click on a button column.
	/// </summary>
	public delegate void ButtonClickEventHandler(object sender, ButtonEventArgs e);
}
