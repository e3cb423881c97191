namespace NorroRa.WebUI.WebCombo
{
	/// <summary>
	/// Specifies the WebCombo's proposer layout.
	/// </summary>
	public enum Mode
	{
		/// <summary>
		/// SingleColumn is 0, so it is the layout an unset field holds.
		/// </summary>
		SingleColumn,
		MultipleColumns
	}
};
