namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a method that will handle an event related to a column set designer element.
	/// </summary>
	public delegate void ColumnSetDesignerUIEventHandler(object sender, ColumnSetDesignerEventArgs e);
}
