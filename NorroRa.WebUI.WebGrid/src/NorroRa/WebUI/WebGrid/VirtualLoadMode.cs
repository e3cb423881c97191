namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the grid virtual loading mode.
	/// </summary>
	public enum VirtualLoadMode
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		LargeData,
		/// <remarks/>
		Custom,
		/// <remarks/>
		Disabled
	}
}
