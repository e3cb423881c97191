/*
 * Extends the standard color converter so that Color.Empty becomes the text "Default" when
 * converted to a string. Every other color and every other target type goes to the base
 * ColorConverter.
 */
using System;

using System.Web.UI;
using System.Security.Permissions;
using System.ComponentModel;
using System.Drawing;

using NorroRa.Serialization;

namespace NorroRa.WebUI.Silverlight
{
	public class ISDefaultColorConverter : ColorConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(System.String))
			{
				Color color = (Color)value;

				if (color == Color.Empty)
				{
					return "Default";
				}
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}

		public ISDefaultColorConverter()
		{
		}
	}
}
