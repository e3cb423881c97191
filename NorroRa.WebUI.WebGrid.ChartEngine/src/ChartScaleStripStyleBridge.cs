/*
 * Builds a new Nevron scale strip style from chart strip settings and returns it. Range and repeat
 * values are copied, fill and stroke go through their bridges, and the chart axis picks which two
 * walls show the strip.
 */
using Nevron.Chart;
using ChartScaleStripStyle = NorroRa.WebUI.WebGrid.Chart.ChartScaleStripStyle;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
public class ChartScaleStripStyleBridge
{
	// methods
	// public method
	public static NScaleStripStyle ApplySettings(ChartScaleStripStyle settings)
	{
		// code
		NScaleStripStyle scaleStripStyle = new NScaleStripStyle();
		
		// begin
		scaleStripStyle.Begin = settings.Begin;

		// end
		scaleStripStyle.End = settings.End;

		// fill style
		ChartFillStyleBridge.ApplySettings(settings.FillStyle, scaleStripStyle);

		// infinite
		scaleStripStyle.Infinite = settings.Infinite;
		
		// interlaced
		scaleStripStyle.Interlaced = settings.Interlaced;
		
		// interval
		scaleStripStyle.Interval = settings.Interval;
		
		// length
		scaleStripStyle.Length = settings.Length;

		// stroke style
		ChartStrokeStyleBridge.ApplySettings(settings.StrokeStyle, scaleStripStyle.StrokeStyle);

		// show at wall
		switch(settings.Axis)
		{
			case NorroRa.WebUI.WebGrid.Chart.ChartAxis.X:
				scaleStripStyle.SetShowAtWall(Nevron.Chart.ChartWallType.Back, true);
				scaleStripStyle.SetShowAtWall(Nevron.Chart.ChartWallType.Floor, true);
				break;
			
			case NorroRa.WebUI.WebGrid.Chart.ChartAxis.Y:
				scaleStripStyle.SetShowAtWall(Nevron.Chart.ChartWallType.Back, true);
				scaleStripStyle.SetShowAtWall(Nevron.Chart.ChartWallType.Left, true);
				break;

			case NorroRa.WebUI.WebGrid.Chart.ChartAxis.Z:
				scaleStripStyle.SetShowAtWall(Nevron.Chart.ChartWallType.Floor, true);
				scaleStripStyle.SetShowAtWall(Nevron.Chart.ChartWallType.Left, true);
				break;
		}

		return scaleStripStyle; // exit
	}
}

} // namespace NorroRa.WebUI.WebGrid.ChartEngine
