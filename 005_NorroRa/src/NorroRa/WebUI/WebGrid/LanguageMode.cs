namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the language of the grid texts.
	/// </summary>
	public enum LanguageMode
	{
		/// <remarks/>
		UseDefault,
		/// <remarks/>
		UseCulture,
		/// <remarks/>
		UseCustom,
		/// <remarks/>
		Default = UseDefault,
		/// <remarks/>
		Custom = UseCustom
	}
}
