namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the sort type for columns.
	/// </summary>
	public enum Sorting
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		Yes,
		/// <remarks/>
		No
	}
}
