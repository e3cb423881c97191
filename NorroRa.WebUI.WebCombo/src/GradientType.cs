namespace NorroRa.WebUI.WebCombo
{
	/// <summary>
	/// Gradient Types.
	/// </summary>
	public enum GradientType
	{
		/// <summary>
		/// Horizontal gradient.
		/// </summary>
		Horizontal,
		/// <summary>
		/// Vertical gradient.
		/// </summary>
		Vertical
	}
}
