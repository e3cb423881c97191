/*
 * Copies chart shadow settings onto a Nevron shadow style. Colour and fade length are written only
 * when set, the offset goes through the point value bridge, scale is copied as is, and the shadow
 * type is mapped case by case.
 */
using System;
using Nevron.GraphicsCore;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{

public class ChartShadowStyleBridge: NorroRa.WebUI.WebUIBaseClass
{
	// methods
	public static void ApplySettings(ChartShadowStyle settings, NShadowStyle shadowStyle)
	{
		// color
		if(settings.Color!=System.Drawing.Color.Empty)
		{
			shadowStyle.Color = settings.Color;
		}

		if(settings.FadeLength!=null)
		{
			shadowStyle.FadeLength = new NLength(settings.FadeLength.Value);
		}			
		// The point bridge receives the whole shadow style rather than an offset sub-object.
		ChartPointValueBridge.ApplySettings(settings.Offset, shadowStyle);
		shadowStyle.Scale = settings.Scale;

		// Each of the five types maps by name to the Nevron enum; any other value leaves Type as
		// it was.
		switch(settings.Type)
		{
			case NorroRa.WebUI.WebGrid.Chart.ShadowType.GaussianBlur:
				shadowStyle.Type = Nevron.GraphicsCore.ShadowType.GaussianBlur;
				break;

			case NorroRa.WebUI.WebGrid.Chart.ShadowType.LinearBlur:
				shadowStyle.Type = Nevron.GraphicsCore.ShadowType.LinearBlur;
				break;

			case NorroRa.WebUI.WebGrid.Chart.ShadowType.None:
				shadowStyle.Type = Nevron.GraphicsCore.ShadowType.None;
				break;

			case NorroRa.WebUI.WebGrid.Chart.ShadowType.RadialBlur:
				shadowStyle.Type = Nevron.GraphicsCore.ShadowType.RadialBlur;
				break;

			case NorroRa.WebUI.WebGrid.Chart.ShadowType.Solid:
				shadowStyle.Type = Nevron.GraphicsCore.ShadowType.Solid;
				break;
		}
	}
}

} // namespace NorroRa.WebUI.WebGrid.ChartEngine
