namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the sort order for columns.
	/// </summary>
	public enum SortOrder
	{ 
		/// <remarks/>
		None,
		/// <remarks/>
		Ascending,
		/// <remarks/>
		Descending,
		/// <remarks/>
		Disabled
	}
}
