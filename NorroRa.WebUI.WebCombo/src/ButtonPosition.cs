namespace NorroRa.WebUI.WebCombo
{
	/// <summary>
	/// Specifies the node expand/collapse button's position.
	/// </summary>
	public enum ButtonPosition
	{
		/// <summary>
		/// With no explicit values, Right is 0 and the default for an unset field.
		/// </summary>
		Right,
		Left
	}
}
