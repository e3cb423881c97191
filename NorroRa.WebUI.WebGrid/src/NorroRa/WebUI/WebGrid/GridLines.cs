namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the grid lines of a table.
	/// </summary>
	public enum GridLines
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		None,
		/// <remarks/>
		Horizontal,
		/// <remarks/>
		Vertical,
		/// <remarks/>
		Both
	}
}
