namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the column selecting strategy.
	/// </summary>
	public enum SelectColumns
	{ 
		/// <remarks/>
		Default,
		/// <remarks/>
		Yes,
		/// <remarks/>
		No
	}
}
