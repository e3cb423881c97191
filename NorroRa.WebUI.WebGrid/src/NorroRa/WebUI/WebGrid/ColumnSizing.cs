namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies whether columns can be resized.
	/// </summary>
	public enum ColumnSizing
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		Yes,
		/// <remarks/>
		No
	}
}
