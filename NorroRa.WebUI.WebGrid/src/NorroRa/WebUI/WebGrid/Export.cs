namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies whether the grid can be exported.
	/// </summary>
	public enum Export
	{
		/// <remarks/>
		No,
		/// <remarks/>
		Yes
	}
}
