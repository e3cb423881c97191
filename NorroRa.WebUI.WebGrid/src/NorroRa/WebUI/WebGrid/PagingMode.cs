namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies how rows are paged.
	/// </summary>
	public enum PagingMode
	{
		/// <remarks/>
		None,
		/// <remarks/>
		LoadOnDemand,
		/// <remarks/>
		VirtualLoad
	}
}
