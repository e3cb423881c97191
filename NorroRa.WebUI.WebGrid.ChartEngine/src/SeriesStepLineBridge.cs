using Nevron.GraphicsCore;
using Nevron.Chart;
using System.Web.UI.WebControls;
using Nevron.EnterpriseDataConnectivity;
using NorroRa.WebUI.WebGrid.Chart;
using LineSegmentShape = NorroRa.WebUI.WebGrid.Chart.LineSegmentShape;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
	/// <summary>
	/// Provides the Nevron engine to apply the properties from the SeriesStepLine class.
	/// </summary>
	public class SeriesStepLineBridge : SeriesLineBaseBridge
	{
		#region ApplySettings(SeriesStepLine settings, NStepLineSeries series)
		/// <summary>
		/// Applies the NorroRa.WebUI.WebGrid.Chart.SeriesStepLine settings to the given Nevron.Chart.NStepLineSeries.
		/// </summary>
		/// <param name="settings">The NorroRa.WebUI.WebGrid.Chart.SeriesStepLine that hold the settings.</param>
		/// <param name="series">The Nevron.Chart.NStepLineSeries.</param>
		public static new void ApplySettings(SeriesStepLine settings, NStepLineSeries series)
		{
			// This follows the same order as the line bridge: line-base settings first, then the
			// step-line values.
			SeriesLineBaseBridge.ApplySettings(settings, series);

			series.DepthPercent = settings.DepthPercent;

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

			// Unlike the line bridge, LineSize is cast to a float here rather than wrapped in an
			// NLength. A null LineSize keeps the current size.
			if (settings.LineSize != null)
				series.LineSize = (float)settings.LineSize.Value;
		}
		#endregion
	}
}
