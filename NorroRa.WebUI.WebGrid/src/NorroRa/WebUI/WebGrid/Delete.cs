namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies whether rows can be deleted.
	/// </summary>
	public enum Delete
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		Yes,
		/// <remarks/>
		No
	}
}
