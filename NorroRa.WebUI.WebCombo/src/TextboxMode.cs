namespace NorroRa.WebUI.WebCombo
{
	/// <summary>
	/// The textbox Mode.
	/// </summary>
	public enum TextboxMode
	{
		/// <summary>
		///  The textbox is editable.
		/// </summary>
		Editable,
		/// <summary>
		/// The textbox is readonly.
		/// </summary>
		ReadOnly
	}
}
