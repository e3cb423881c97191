using Nevron.GraphicsCore;
using Nevron.Chart;
using Nevron.UI.WebForm.Controls;
using NorroRa.WebUI.WebGrid.Chart;
using System.Web.UI.WebControls;
using Nevron.EnterpriseDataConnectivity;
using LevelOfDetail = NorroRa.WebUI.WebGrid.Chart.LevelOfDetail;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
	/// <summary>
	/// Provides the Nevron engine to apply the properties from the SeriesPoint class.
	/// </summary>
	public class SeriesPointBridge : SeriesXYZScatterBridge
	{
		#region ApplySettings(SeriesPoint settings, NPointSeries series)
		/// <summary>
		/// Applies the NorroRa.WebUI.WebGrid.Chart.SeriesPoint settings to the given Nevron.Chart.NPointSeries.
		/// </summary>
		/// <param name="settings">The NorroRa.WebUI.WebGrid.Chart.SeriesPoint that hold the settings.</param>
		/// <param name="series">The Nevron.Chart.NPointSeries.</param>
		public static new void ApplySettings(SeriesPoint settings, NPointSeries series)
		{
			// Scatter settings are applied first, then the point size and sphere detail.
			SeriesXYZScatterBridge.ApplySettings(settings, series);

			// A null Size keeps the series' current point size.
			if (settings.Size != null)
				series.Size = new NLength(settings.Size.Value);

			// An unmapped level of detail leaves SphereDetail unchanged.
			switch (settings.SphereDetail)
			{
				case LevelOfDetail.High:
					series.SphereDetail = Nevron.Chart.LevelOfDetail.High;
					break;
				case LevelOfDetail.Highest:
					series.SphereDetail = Nevron.Chart.LevelOfDetail.Highest;
					break;
				case LevelOfDetail.Low:
					series.SphereDetail = Nevron.Chart.LevelOfDetail.Low;
					break;
				case LevelOfDetail.Normal:
					series.SphereDetail = Nevron.Chart.LevelOfDetail.Normal;
					break;
			}
		}
		#endregion
	}
}
