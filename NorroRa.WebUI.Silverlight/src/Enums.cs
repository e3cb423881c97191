/*
 * Lists the option sets that the Silverlight brush, font, stretch and version settings choose
 * from; no member has an explicit value, so each enum's first member is its zero value.
 */
namespace NorroRa.WebUI.Silverlight {
	public enum BrushMode { 
		None,
		SolidColorBrush,
		LinearGradientBrush,
		RadialGradientBrush,
	}

	public enum FontStrecth
	{
		UltraCondensed,
		ExtraCondensed,
		Condensed,
		SemiCondensed,
		Normal,
		Medium,
		SemiExpanded,
		Expanded,
		ExtraExpanded,
		UltraExpanded
	}

	public enum FontWeight
	{
		Thin,
		ExtraLight,
		Light,
		Normal,
		Medium,
		SemiBold,
		Bold,
		ExtraBold,
		Black,
		ExtraBlack
	}

	public enum FontStyle
	{
		Normal,
		Italic
	}

	public enum TextDecorations
	{
		None,
		Underline
	}

  public enum SilverlightVersion { 
    Version1,
    Version2
  }

  public enum SpreadMode {
		/// <summary>
		/// Pad is the zero value, so an unassigned spread mode field in the gradient brushes reads
		/// as Pad, matching their DefaultValue(SpreadMode.Pad).
		/// </summary>
		Pad,
		Reflect,
		Repeat
	}

	public enum SilverlightFont
	{
    Arial,
		ComicSansMS,
		CourierNew,
		Georgia,
		LucidaSansUnicode,
		TimesNewRoman,
		TrebuchetMS,
		Verdana,
	}

	public enum StretchMode 
	{
		None,
		Uniform,
		UniformToFill,
		Fill,
	}
}
