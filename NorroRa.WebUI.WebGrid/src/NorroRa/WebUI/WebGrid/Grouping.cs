namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies whether rows can be grouped.
	/// </summary>
	public enum Grouping
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		Yes,
		/// <remarks/>
		No
	}
}
