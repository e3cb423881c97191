using Nevron.GraphicsCore;
using Nevron.Chart;
using System.Web.UI.WebControls;
using Nevron.EnterpriseDataConnectivity;
using NorroRa.WebUI.WebGrid.Chart;
using LineSegmentShape = NorroRa.WebUI.WebGrid.Chart.LineSegmentShape;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
	/// <summary>
	/// Provides the Nevron engine to apply the properties from the SeriesLine class.
	/// </summary>
	public class SeriesLineBridge : SeriesLineBaseBridge
	{
		#region ApplySettings(SeriesLine settings, NLineSeries series)
		/// <summary>
		/// Applies the NorroRa.WebUI.WebGrid.Chart.SeriesLine settings to the given Nevron.Chart.NLineSeries.
		/// </summary>
		/// <param name="settings">The NorroRa.WebUI.WebGrid.Chart.SeriesLine that hold the settings.</param>
		/// <param name="series">The Nevron.Chart.NLineSeries.</param>
		public static new void ApplySettings(SeriesLine settings, NLineSeries series)
		{
			// The shared line-base settings run first. DepthPercent, LineSegmentShape and LineSize
			// are then applied on top of them.
			SeriesLineBaseBridge.ApplySettings(settings, series);

			series.DepthPercent = settings.DepthPercent;

			// An unmapped LineSegmentShape keeps whatever shape the series already has.
			switch (settings.LineSegmentShape)
			{
				case LineSegmentShape.Ellipsoid:
					series.LineSegmentShape = Nevron.Chart.LineSegmentShape.Ellipsoid;
					break;
				case LineSegmentShape.Line:
					series.LineSegmentShape = Nevron.Chart.LineSegmentShape.Line;
					break;
				case LineSegmentShape.Tape:
					series.LineSegmentShape = Nevron.Chart.LineSegmentShape.Tape;
					break;
				case LineSegmentShape.Tube:
					series.LineSegmentShape = Nevron.Chart.LineSegmentShape.Tube;
					break;
			}

			// LineSize is wrapped in an NLength here. The step-line bridge instead casts the same
			// setting to a float.
			if (settings.LineSize != null)
				series.LineSize = new NLength(settings.LineSize.Value);

			// The casts select the base-class BorderStyle members, so the series' base border
			// stroke is the one that gets styled.
			ChartStrokeStyleBridge.ApplySettings(((NorroRa.WebUI.WebGrid.Chart.Series)settings).BorderStyle, ((Nevron.Chart.NSeries)series).BorderStyle);
		}
		#endregion
	}
}
