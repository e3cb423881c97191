namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies whether rows can be filtered.
	/// </summary>
	public enum Filter
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		Yes,
		/// <remarks/>
		No
	}
}
