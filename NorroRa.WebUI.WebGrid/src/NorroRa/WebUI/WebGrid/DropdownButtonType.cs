namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the dropdown button of a custom editor.
	/// </summary>
	public enum DropdownButtonType
	{
		/// <remarks/>
		Image,
		/// <remarks/>
		CustomImage
	}
}
