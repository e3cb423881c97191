namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies whether an edited row is updated when it loses focus.
	/// </summary>
	public enum LostFocusMode
	{
		/// <remarks/>
		AlwaysUpdate,
		/// <remarks/>
		NeverUpdate
	}
}
