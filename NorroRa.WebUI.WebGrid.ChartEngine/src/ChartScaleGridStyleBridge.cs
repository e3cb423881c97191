/*
 * Checks both arguments, then passes the grid's line settings to the stroke bridge. The stroke
 * bridge writes them into the scale grid style's existing LineStyle object.
 */
using System;
using Nevron.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{

public class ChartScaleGridStyleBridge: NorroRa.WebUI.WebUIBaseClass
{
	// methods
	// public method
	public static void ApplySettings(NorroRa.WebUI.WebGrid.Chart.ChartScaleGridStyle settings, NScaleGridStyle scaleGridStyle)
	{
		if(settings==null) throw new ArgumentNullException("settings");
		if(scaleGridStyle==null) throw new ArgumentNullException("scaleGridStyle");

		ChartStrokeStyleBridge.ApplySettings(settings.LineStyle, scaleGridStyle.LineStyle);
	}
}

} // namespace NorroRa.WebUI.WebGrid.ChartEngine
