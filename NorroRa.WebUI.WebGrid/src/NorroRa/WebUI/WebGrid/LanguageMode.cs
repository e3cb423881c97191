namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the language of the grid texts.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(EnumAliasConverter))]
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
