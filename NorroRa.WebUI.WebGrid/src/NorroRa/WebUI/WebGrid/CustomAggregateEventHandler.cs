namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to a custom aggregate of a column.
	/// </summary>
	public delegate void CustomAggregateEventHandler(object sender, CustomAggregateArgs e);
}
