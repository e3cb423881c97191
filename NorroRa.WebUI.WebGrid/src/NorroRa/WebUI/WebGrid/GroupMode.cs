namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies whether group rows start expanded or collapsed.
	/// </summary>
	public enum GroupMode
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		Expanded,
		/// <remarks/>
		Collapsed
	}
}
