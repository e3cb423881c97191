namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to a custom sort.
	/// </summary>
	public delegate void CustomSortEventHandler(object sender, SortEventArgs e);
}
