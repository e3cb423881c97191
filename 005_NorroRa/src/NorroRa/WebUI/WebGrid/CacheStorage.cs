namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies where the grid caches its data source.
	/// </summary>
	public enum CacheStorage
	{
		/// <remarks/>
		PageCache,
		/// <remarks/>
		Session,
		/// <remarks/>
		Cache = PageCache
	}
}
