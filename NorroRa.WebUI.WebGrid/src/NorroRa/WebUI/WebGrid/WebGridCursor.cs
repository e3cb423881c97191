namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the mouse cursor of a style.
	/// </summary>
	public enum WebGridCursor
	{
		/// <remarks/>
		NotSet,
		/// <remarks/>
		Default,
		/// <remarks/>
		Auto,
		/// <remarks/>
		Hand
	}
}
