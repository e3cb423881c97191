using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace NorroRa.WebUI.Silverlight.Utility
{
	/// <summary>
	/// Colour converter for Silverlight colours: besides what ColorConverter reads (names, #RRGGBB,
	/// "r, g, b") it reads #AARRGGBB, the form that carries alpha.
	/// </summary>
	public class ISColorConverter : ColorConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string text = value as string;
			if (text != null)
			{
				text = text.Trim();
				if (text.Length == 9 && text[0] == '#')
					return Color.FromArgb(int.Parse(text.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
			}
			return base.ConvertFrom(context, culture, value);
		}

	}
}
