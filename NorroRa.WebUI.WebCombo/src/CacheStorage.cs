namespace NorroRa.WebUI.WebCombo
{
    /// <summary>
    /// Specifies the storage used for cached data.
    /// </summary>
    public enum CacheStorage
    {
        /// <summary>
        /// PageCache is 0, so it is the default when no storage is chosen.
        /// </summary>
        PageCache,
        Session
    }
}
