/*
 * Applies the settings shared by texture-based fills, transparency and texture mapping. The
 * gradient, hatch and image bridges each call this last.
 */
using System;
using Nevron.GraphicsCore;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{

public class ChartTextureFillStyleBridge: NorroRa.WebUI.WebUIBaseClass
{
	// methods
	// public method
	public static void ApplySettings(ChartTextureFillStyle settings, NTextureFillStyle textureFillStyle)
	{
		if(settings==null) throw new ArgumentNullException("settings");
		if(textureFillStyle==null) throw new ArgumentNullException("textureFillStyle");

		// set transparency
		((NFillStyle)textureFillStyle).SetTransparencyPercent(settings.TransparancyPercent);

		// texture mapping style
		ChartTextureMappingStyleBridge.ApplySettings(settings.TextureMappingStyle, textureFillStyle.TextureMappingStyle);
	}
}

} // namespace NorroRa.WebUI.WebGrid.ChartEngine
