using System;
using NorroRa.WebUI.WebGrid.Chart;
using Nevron.GraphicsCore;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
	/// <summary>
	/// This class provides a bridge between the <see cref="ChartTextStyle"/> and <see cref="NTextStyle"/>
	/// </summary>
	public class ChartTextStyleBridge : WebUIBaseClass
	{
		/// <summary>
		/// Applies the settings contained in an <see cref="ChartTextStyle"/> instance to a <see cref="NTextStyle"/> instance.
		/// </summary>
		/// <param name="settings">The chart text style instance whose settings must be applied.</param>
		/// <param name="textStyle">The <see cref="NTextStyle"/> instance to which the settings must be applied.</param>
		public static void ApplySettings(ChartTextStyle settings, NTextStyle textStyle)
		{
			// check params
			if (settings == null)
			{
				// Both arguments are checked before any style is touched, so a null never leaves
				// the target half updated.
				throw new ArgumentNullException("settings");
			}
			// check params
			if (textStyle == null)
			{
				// Each sub-style bridge below writes into a style object owned by this text style
				// rather than replacing it.
				throw new ArgumentNullException("textStyle");
			}
			
			// Backplane style
			ChartBackplaneStyleBridge.ApplySettings(settings.BackPlaneStyle, textStyle.BackplaneStyle);
			
			// Border style
			ChartStrokeStyleBridge.ApplySettings(settings.BorderStyle, textStyle.BorderStyle);

			// Fill style
			ChartFillStyleBridge.ApplySettings(settings.FillStyle, textStyle);

			// Font style
			ChartFontStyleBridge.ApplySettings(settings.FontStyle, textStyle.FontStyle);
			
			// Shadow style
			ChartShadowStyleBridge.ApplySettings(settings.ShadowStyle, textStyle.ShadowStyle);
			
			// Orientation
			// Set the orientation
			textStyle.Orientation = settings.Orientation;

			// Replace tabs with spaces
			textStyle.ReplaceTabsWithSpaces = settings.ReplaceTabsWithSpaces;

			// Tab size in spaces
			textStyle.TabSizeInSpaces = settings.TabSizeInSpaces;

			// Text overlaps image
			textStyle.TextOverlapsImage = settings.TextOverlapsImage;
		}
	}
}
