namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the action on child content when a row is collapsed or expanded.
	/// </summary>
	public enum ChildRowAction
	{
		/// <remarks/>
		ShowChildContent,
		/// <remarks/>
		HideChildContent
	}
}
