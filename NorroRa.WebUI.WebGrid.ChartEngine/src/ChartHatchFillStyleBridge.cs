/*
 * Copies a chart hatch-fill description onto a Nevron hatch fill style, then applies the shared
 * texture settings. Returns true when settings supplied a background or a foreground colour.
 */
using System;
using Nevron.GraphicsCore;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{

public class ChartHatchFillStyleBridge: ChartTextureFillStyleBridge
{
	// methods
	// public method
	public static bool ApplySettings(ChartHatchFillStyle settings, NHatchFillStyle hatchFillStyle)
	{
		if(settings==null) throw new ArgumentNullException("settings");
		if(hatchFillStyle==null) throw new ArgumentNullException("hatchFillStyle");

		bool colorIsSettings = false;

		// The pattern is assigned as it is, without a case-by-case mapping, and always overwrites
		// the current style.
		hatchFillStyle.Style = settings.Pattern;
		if(settings.BackgroundColor!=System.Drawing.Color.Empty)
		{
			hatchFillStyle.BackgroundColor = settings.BackgroundColor;
			colorIsSettings = true;
		}
		if(settings.ForegroundColor!=System.Drawing.Color.Empty)
		{
			hatchFillStyle.ForegroundColor = settings.ForegroundColor;
			colorIsSettings = true;
		}

		// base
		ChartTextureFillStyleBridge.ApplySettings(settings, hatchFillStyle);
		
		return colorIsSettings;
	}
}

} // namespace NorroRa.WebUI.WebGrid.ChartEngine
