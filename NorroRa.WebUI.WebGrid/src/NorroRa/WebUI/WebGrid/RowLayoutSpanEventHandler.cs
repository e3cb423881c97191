namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to the span of a row layout.
	/// </summary>
	public delegate void RowLayoutSpanEventHandler(object sender, SpanEventArgs e);
}
