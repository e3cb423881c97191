/*
 * Copies a web-grid bar series description onto a Nevron bar series. It first applies the shared
 * XYZ scatter settings and then the bar-specific ones: depth, edge, shape, width, gap and width
 * percentages, top and bottom edges, and origin.
 */
using Nevron.GraphicsCore;
using Nevron.Chart;
using Nevron.UI.WebForm.Controls;
using NorroRa.WebUI.WebGrid.Chart;
using System.Web.UI.WebControls;
using Nevron.EnterpriseDataConnectivity;
using BarShape = NorroRa.WebUI.WebGrid.Chart.BarShape;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
	/// <summary>
	/// Provides the Nevron engine to apply the properties from the SeriesBar class.
	/// </summary>
	public class SeriesBarBridge : SeriesXYZScatterBridge
	{
		/// <summary>
		/// Hides the base ApplySettings with a bar-typed overload; because it is static, it is
		/// chosen at compile time only when the arguments are typed as SeriesBar and NBarSeries.
		/// </summary>
		public static new void ApplySettings(SeriesBar settings, NBarSeries series)
		{
			// The base settings go first, so the bar-specific assignments below are the last ones
			// written.
			SeriesXYZScatterBridge.ApplySettings(settings, series);

			// A null BarDepth or BarWidth keeps the series' current value.
			if (settings.BarDepth != null)
				series.BarDepth = new NLength(settings.BarDepth.Value);

			series.BarEdgePercent = settings.BarEdgePercent;


			// Shapes not listed keep the series' current BarShape.
			switch (settings.BarShape)
			{
				case BarShape.Bar:
					series.BarShape = Nevron.Chart.BarShape.Bar;
					break;
				case BarShape.Cone:
					series.BarShape = Nevron.Chart.BarShape.Cone;
					break;
				case BarShape.CutEdgeBar:
					series.BarShape = Nevron.Chart.BarShape.CutEdgeBar;
					break;
				case BarShape.Cylinder:
					series.BarShape = Nevron.Chart.BarShape.Cylinder;
					break;
				case BarShape.Ellipsoid:
					series.BarShape = Nevron.Chart.BarShape.Ellipsoid;
					break;
				case BarShape.InvertedCone:
					series.BarShape = Nevron.Chart.BarShape.InvertedCone;
					break;
				case BarShape.InvertedPyramid:
					series.BarShape = Nevron.Chart.BarShape.InvertedPyramid;
					break;
				case BarShape.Pyramid:
					series.BarShape = Nevron.Chart.BarShape.Pyramid;
					break;
				case BarShape.SmoothEdgeBar:
					series.BarShape = Nevron.Chart.BarShape.SmoothEdgeBar;
					break;
			}

			if (settings.BarWidth != null)
				series.BarWidth = new NLength(settings.BarWidth.Value);
			
			series.DepthPercent = settings.DepthPercent;
			series.GapPercent = settings.GapPercent;
			series.HasBottomEdge = settings.HasBottomEdge;
			series.HasTopEdge = settings.HasTopEdge;
			series.WidthPercent = settings.WidthPercent;
			series.Origin = settings.Origin;
			series.UseOrigin = settings.UseOrigin;
		}
	}
}
