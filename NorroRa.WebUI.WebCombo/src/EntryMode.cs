namespace NorroRa.WebUI.WebCombo
{
	/// <summary>
	/// The entry Mode.
	/// </summary>
	public enum EntryMode
	{
		/// <summary>
		/// Normal behavior.
		/// </summary>
		Default,
		/// <summary>
		/// Automatic search as you type.
		/// </summary>
		InstantLookup,
		/// <summary>
		/// Inline Autocompletion.
		/// </summary>
		AutoComplete
	}
}
