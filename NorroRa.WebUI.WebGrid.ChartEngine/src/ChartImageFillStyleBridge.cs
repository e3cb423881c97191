/*
 * Copies a chart image-fill description's alpha onto a Nevron image fill style, then hands
 * texture-level transparency and mapping to the texture bridge.
 */
using System;
using Nevron.GraphicsCore;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{

public class ChartImageFillStyleBridge: NorroRa.WebUI.WebUIBaseClass
{
	// methods
	// public method
	public static void ApplySettings(ChartImageFillStyle settings, NImageFillStyle imageFillStyle)
	{
		if(settings==null) throw new ArgumentNullException("settings");
		if(imageFillStyle==null) throw new ArgumentNullException("imageFillStyle");

		// Alpha is copied unconditionally, before the base call sets transparency separately.
		imageFillStyle.Alpha = settings.Alpha;

		// base
		ChartTextureFillStyleBridge.ApplySettings(settings, imageFillStyle);
	}
}

} // namespace NorroRa.WebUI.WebGrid.ChartEngine
