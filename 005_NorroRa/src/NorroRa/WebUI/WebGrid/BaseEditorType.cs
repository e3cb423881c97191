namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the base editor of a custom editor.
	/// </summary>
	public enum BaseEditorType
	{
		/// <remarks/>
		TextBox,
		/// <remarks/>
		Textbox = TextBox
	}
}
