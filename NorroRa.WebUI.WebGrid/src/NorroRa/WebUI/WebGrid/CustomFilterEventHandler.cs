namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to a custom filter.
	/// </summary>
	public delegate void CustomFilterEventHandler(object sender, FilterEventArgs e);
}
