namespace NorroRa.WebUI.WebCombo
{
	/// <summary>
	/// Column layout Mode.
	/// </summary>
	public enum ColLayout
	{
		/// <summary>
		/// The column size depends on the column's content itself.
		/// </summary>
		Auto,
		/// <summary>
		/// The column size depends on width value.
		/// </summary>
		Fixed
	}
}
