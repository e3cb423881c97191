/*
 * Copies a web-grid bubble series description onto a Nevron bubble series. The shared XYZ scatter
 * settings are applied first, then the bubble shape and the optional minimum and maximum bubble
 * sizes. Shapes are translated name for name between the two libraries' PointShape enums.
 */
using Nevron.GraphicsCore;
using Nevron.Chart;
using Nevron.UI.WebForm.Controls;
using Nevron.EnterpriseDataConnectivity;
using NorroRa.WebUI.WebGrid.Chart;
using PointShape = NorroRa.WebUI.WebGrid.Chart.PointShape;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
	/// <summary>
	/// Provides the Nevron engine to apply the properties from the SeriesBubble class.
	/// </summary>
	public class SeriesBubbleBridge : SeriesXYZScatterBridge
	{
		#region ApplySettings(SeriesBubble settings, NBubbleSeries series)
		/// <summary>
		/// Applies the NorroRa.WebUI.WebGrid.Chart.SeriesBubble settings to the given Nevron.Chart.NBubbleSeries.
		/// </summary>
		/// <param name="settings">The NorroRa.WebUI.WebGrid.Chart.SeriesBubble that hold the settings.</param>
		/// <param name="series">The Nevron.Chart.NBubbleSeries.</param>
		public static new void ApplySettings(SeriesBubble settings, NBubbleSeries series)
		{
			// The shared XYZ scatter settings are applied before the bubble-specific ones, so the
			// assignments below are written last.
			SeriesXYZScatterBridge.ApplySettings(settings, series);

			// Thirteen shapes are translated name for name; any other value leaves the current
			// BubbleShape unchanged.
			switch (settings.BubbleShape)
			{
				case PointShape.Bar:
					series.BubbleShape = Nevron.Chart.PointShape.Bar;
					break;
				case PointShape.Cone:
					series.BubbleShape = Nevron.Chart.PointShape.Cone;
					break;
				case PointShape.Cross:
					series.BubbleShape = Nevron.Chart.PointShape.Cross;
					break;
				case PointShape.Cylinder:
					series.BubbleShape = Nevron.Chart.PointShape.Cylinder;
					break;
				case PointShape.DiagonalCross:
					series.BubbleShape = Nevron.Chart.PointShape.DiagonalCross;
					break;
				case PointShape.Ellipse:
					series.BubbleShape = Nevron.Chart.PointShape.Ellipse;
					break;
				case PointShape.InvertedCone:
					series.BubbleShape = Nevron.Chart.PointShape.InvertedCone;
					break;
				case PointShape.InvertedPyramid:
					series.BubbleShape = Nevron.Chart.PointShape.InvertedPyramid;
					break;
				case PointShape.LineCross:
					series.BubbleShape = Nevron.Chart.PointShape.LineCross;
					break;
				case PointShape.LineDiagonalCross:
					series.BubbleShape = Nevron.Chart.PointShape.LineDiagonalCross;
					break;
				case PointShape.Pyramid:
					series.BubbleShape = Nevron.Chart.PointShape.Pyramid;
					break;
				case PointShape.Sphere:
					series.BubbleShape = Nevron.Chart.PointShape.Sphere;
					break;
				case PointShape.Star:
					series.BubbleShape = Nevron.Chart.PointShape.Star;
					break;
			}

			// MaxSize and MinSize are set independently with the single-argument NLength
			// constructor; a null value keeps that bound's current value.
			if (settings.MaxSize != null)
				series.MaxSize = new NLength(settings.MaxSize.Value);

			if (settings.MinSize != null)
				series.MinSize = new NLength(settings.MinSize.Value);
		}
		#endregion
	}
}
