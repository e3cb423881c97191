namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies whether columns can be moved.
	/// </summary>
	public enum ColumnMove
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		Yes,
		/// <remarks/>
		No
	}
}
