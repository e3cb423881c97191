/*
 * Maps chart stroke settings onto a Nevron stroke style. A second overload takes only a stroke
 * colour from a chart fill style.
 */
using System;
using Nevron.GraphicsCore;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{

public class ChartStrokeStyleBridge: NorroRa.WebUI.WebUIBaseClass
{
	// methods
	// public method
	public static void ApplySettings(ChartStrokeStyle settings, NStrokeStyle strokeStyle)
	{
		// alignment
		strokeStyle.Alignment = settings.Alignment;

		// pattern
		switch(settings.Pattern)
		{
			case NorroRa.WebUI.WebGrid.Chart.LinePattern.Dash:																				
				strokeStyle.Pattern = Nevron.GraphicsCore.LinePattern.Dash;
				break;

			case NorroRa.WebUI.WebGrid.Chart.LinePattern.DashDot:
				strokeStyle.Pattern = Nevron.GraphicsCore.LinePattern.DashDot;
				break;

			case NorroRa.WebUI.WebGrid.Chart.LinePattern.DashDotDot:
				strokeStyle.Pattern = Nevron.GraphicsCore.LinePattern.DashDotDot;
				break;
				
			case NorroRa.WebUI.WebGrid.Chart.LinePattern.Dot:
				strokeStyle.Pattern = Nevron.GraphicsCore.LinePattern.Dot;
				break;
				
			case NorroRa.WebUI.WebGrid.Chart.LinePattern.Solid:
				strokeStyle.Pattern = Nevron.GraphicsCore.LinePattern.Solid;
				break;
		}
		
		// other option
		if(settings.Color!=System.Drawing.Color.Empty) strokeStyle.Color = settings.Color;
		strokeStyle.DashCap = settings.DashCap;
		strokeStyle.EndCap = settings.EndCap;
		strokeStyle.Factor = settings.Factor;
		strokeStyle.LineJoin = settings.LineJoin;
		strokeStyle.StartCap = settings.StartCap;
		if(settings.Width!=null) strokeStyle.Width = new NLength(settings.Width.Value);
	}

	// public method
	public static void ApplySettings(ChartFillStyle settings, NStrokeStyle strokeStyle)
	{
		if(settings==null) throw new ArgumentNullException("settings");
		if(strokeStyle==null) throw new ArgumentNullException("strokeStyle");

		// Only the colour of the fill's ColorFillStyle is used, and it is copied even when it is
		// Color.Empty, unlike in the first overload.
		strokeStyle.Color = settings.ColorFillStyle.Color;
	}
}

} // namespace NorroRa.WebUI.WebGrid.ChartEngine
