namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the direction of a gradient.
	/// </summary>
	public enum GradientType
	{
		/// <remarks/>
		None,
		/// <remarks/>
		Horizontal,
		/// <remarks/>
		Vertical
	}
}
