/*
 * Copies a web-grid pie series description onto a Nevron pie series after the shared series
 * settings: angles, direction, radii, label mode, edge percent and pie style.
 */
using Nevron.GraphicsCore;
using Nevron.Chart;
using System.Web.UI.WebControls;
using Nevron.EnterpriseDataConnectivity;
using NorroRa.WebUI.WebGrid.Chart;
using PieLabelMode = NorroRa.WebUI.WebGrid.Chart.PieLabelMode;
using PieStyle = NorroRa.WebUI.WebGrid.Chart.PieStyle;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
	/// <summary>
	/// Provides the Nevron engine to apply the properties from the SeriesPie class.
	/// </summary>
	public class SeriesPieBridge : SeriesBridge
	{
		/// <summary>
		/// Static overload that hides the base method; it is picked at compile time from the
		/// argument types.
		/// </summary>
		public static new void ApplySettings(SeriesPie settings, NPieSeries series)
		{
			SeriesBridge.ApplySettings(settings, series);
			series.BeginAngle = settings.BeginAngle;
			series.ClockwiseDirection = settings.ClockwiseDirection;

			// InnerRadius is read as a percentage of the parent, e.g. 30 gives 30 parent-percent,
			// while Radius below uses the single-argument NLength; a null value keeps the current
			// radius.
			if (settings.InnerRadius != null)
				series.InnerRadius = new NLength(settings.InnerRadius.Value, NRelativeUnit.ParentPercentage);

			// Label modes and pie styles not listed keep their current values.
			switch (settings.LabelMode)
			{
				case PieLabelMode.Center:
					series.LabelMode = Nevron.Chart.PieLabelMode.Center;
					break;
				case PieLabelMode.Rim:
					series.LabelMode = Nevron.Chart.PieLabelMode.Rim;
					break;
				case PieLabelMode.Spider:
					series.LabelMode = Nevron.Chart.PieLabelMode.Spider;
					break;
			}

			series.PieEdgePercent = settings.PieEdgePercent;

			switch (settings.PieStyle)
			{
				case PieStyle.Conceptual:
					series.PieStyle = Nevron.Chart.PieStyle.Conceptual;
					break;
				case PieStyle.Flat:
					series.PieStyle = Nevron.Chart.PieStyle.Flat;
					break;
				case PieStyle.Sole:
					series.PieStyle = Nevron.Chart.PieStyle.Sole;
					break;
			}

			if (settings.Radius != null)
				series.Radius = new NLength(settings.Radius.Value);

			series.TotalAngle = settings.TotalAngle;
		}
	}
}
