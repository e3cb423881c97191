namespace NorroRa.WebUI.WebCombo
{
	/// <summary>
	/// Specifies the position of the combobox proposer.
	/// </summary>
	public enum BoxPosition
	{
		/// <summary>
		/// The proposer is opened on the top of the combobox.
		/// </summary>
		Top,
		/// <summary>
		/// The proposer is opened on the bottom of the combobox.
		/// </summary>
		Bottom
	}
}
