namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies whether rows can be edited.
	/// </summary>
	public enum Edit
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		Yes,
		/// <remarks/>
		No
	}
}
