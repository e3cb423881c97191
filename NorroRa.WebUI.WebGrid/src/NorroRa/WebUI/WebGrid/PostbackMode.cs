namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies how the grid posts back.
	/// </summary>
	public enum PostbackMode
	{
		/// <remarks/>
		OnTheFly
	}
}
