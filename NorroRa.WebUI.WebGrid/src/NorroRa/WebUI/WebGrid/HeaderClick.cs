namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the action of a column header click.
	/// </summary>
	public enum HeaderClick
	{
		/// <remarks/>
		NotSet,
		/// <remarks/>
		SortSingle
	}
}
