namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies whether columns can be hidden.
	/// </summary>
	public enum HideColumns
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		Yes,
		/// <remarks/>
		No,
		/// <remarks/>
		AsLayout
	}
}
