/*
 * Turns a FontInfo into an inline CSS style string. The family list comes first, then weight,
 * style and decoration, then size. Each part is built by its own helper and joined in that fixed
 * order. The family part is the only one that ends without a semicolon, so the public method adds
 * one after it. A null FontInfo yields an empty string.
 */
using System;
using System.Web.UI.WebControls;

//*******************************************************************
/// <summary>
/// FontStyleBuilder, <b>internal class</b>. 
/// </summary>
//*******************************************************************
internal class FontStyleBuilder
{
	#region Public static methods

	//******************************************************
	/// <summary>
	/// Convert FontInfo to style text
	/// </summary>
	//******************************************************
	public static string FromFontInfoToStyle(FontInfo fontInfo)
	{
		string style;
		// A null FontInfo gives an empty string rather than an exception, because the helpers read
		// its properties without any check.
		if (fontInfo != null)
		{
			// The family part has no trailing ";" of its own, so one is added here.
			style = GetFontFamily(fontInfo) + ";";
			style += GetFontStyle(fontInfo);
			style += GetFontSize(fontInfo);
		}
		else
		{
			style = "";
		}
		return style;
	}
	#endregion

	#region Private static methods

	//******************************************************
	/// <summary>
	/// Get font family style
	/// </summary>
	//******************************************************
	private static string GetFontFamily(FontInfo fontInfo)
	{
		string style = "FONT-FAMILY:";
		// Name goes first, then each entry of Names, and every one is followed by a comma that the
		// trim below removes from the end.
		if (fontInfo.Name.Length > 0)
		{
			style = style + QuoteFontName(fontInfo.Name) + ",";
		}

		if (fontInfo.Names != null)
		{
			foreach (string name in fontInfo.Names)
			{
				style = style + QuoteFontName(name) + ",";
			}
		}

		// Drops the final comma left by the loops. When no name is added at all, the result stays
		// "FONT-FAMILY:" with an empty value.
		if (style.LastIndexOf(",") == style.Length - 1 && style.Length > 0)
		{
			style = style.Substring(0, style.Length - 1);
		}
		return style;
	}

	//******************************************************
	/// <summary>
	/// Quote font name containing spaces
	/// </summary>
	//******************************************************
	private static string QuoteFontName(string name)
	{
		// A name containing a space is wrapped in single quotes so CSS reads it as one family; for
		// example, Times New Roman becomes 'Times New Roman'.
		if (name.IndexOf(" ") > -1)
		{
			return "'" + name + "'";
		}
		return name;
	}

	//******************************************************
	/// <summary>
	/// Get font weight, style and decoration
	/// </summary>
	//******************************************************
	private static string GetFontStyle(FontInfo fontInfo)
	{
		string style = "";
		if (fontInfo.Bold)
		{
			style = style + "FONT-WEIGHT: bold;";
		}
		if (fontInfo.Italic)
		{
			style = style + "FONT-STYLE: italic;";
		}

		// Each enabled decoration is padded with spaces so several can be joined into one
		// space-separated CSS value; underline plus strikeout gives " underline  line-through ".
		string decoration = "";
		if (fontInfo.Overline)
		{
			decoration += " overline ";
		}
		if (fontInfo.Underline)
		{
			decoration += " underline ";
		}
		if (fontInfo.Strikeout)
		{
			decoration = decoration + " line-through ";
		}

		if (decoration.Length > 0)
		{
			style = style + " TEXT-DECORATION: " + decoration + ";";
		}
		return style;
	}

	//******************************************************
	/// <summary>
	/// Get font size with unit
	/// </summary>
	//******************************************************
	private static string GetFontSize(FontInfo fontInfo)
	{
		// An empty Unit means no size was set, so no FONT-SIZE declaration is emitted at all.
		if (fontInfo.Size.Unit.IsEmpty)
		{
			return "";
		}
		Unit unit = fontInfo.Size.Unit;
		string style = "FONT-SIZE:" + unit.Value.ToString();
		// The suffix follows the unit type, so 12 points gives FONT-SIZE:12pt;. A unit type not
		// listed here leaves the number with no suffix.
		switch (unit.Type)
		{
			case UnitType.Ex:
				style = style + "ex";
				break;
			case UnitType.Percentage:
				style += "%";
				break;
			case UnitType.Pica:
				style += "pc";
				break;
			case UnitType.Inch:
				style += "in";
				break;
			case UnitType.Mm:
				style = style + "mm";
				break;
			case UnitType.Pixel:
				style += "px";
				break;
			case UnitType.Point:
				style = style + "pt";
				break;
			case UnitType.Cm:
				style = style + "cm";
				break;
			case UnitType.Em:
				style += "em";
				break;
		}
		style += ";";
		return style;
	}
	#endregion

	public FontStyleBuilder()
	{
	}
}
