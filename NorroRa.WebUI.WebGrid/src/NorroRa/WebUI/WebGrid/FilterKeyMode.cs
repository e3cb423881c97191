namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the key that applies a filter.
	/// </summary>
	public enum FilterKeyMode
	{
		/// <remarks/>
		ShiftEnter
	}
}
