namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies where the grid caches its data source.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(EnumAliasConverter))]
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
