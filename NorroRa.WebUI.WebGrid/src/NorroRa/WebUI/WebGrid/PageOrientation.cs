namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the page orientation of an export.
	/// </summary>
	public enum PageOrientation
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		Portrait,
		/// <remarks/>
		Landscape
	}
}
