namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the base editor of a custom editor.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(EnumAliasConverter))]
	public enum BaseEditorType
	{
		/// <remarks/>
		TextBox,
		/// <remarks/>
		Textbox = TextBox
	}
}
