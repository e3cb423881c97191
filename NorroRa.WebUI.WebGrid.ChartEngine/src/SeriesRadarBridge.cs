using Nevron.GraphicsCore;
using Nevron.Chart;
using Nevron.UI.WebForm.Controls;
using Nevron.EnterpriseDataConnectivity;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
	/// <summary>
	/// Provides the Nevron engine to apply the properties from the SeriesRadar class.
	/// </summary>
	public class SeriesRadarBridge : SeriesBridge
	{
		#region ApplySettings(SeriesRadar settings, NRadarSeries series)
		/// <summary>
		/// Applies the NorroRa.WebUI.WebGrid.Chart.SeriesRadar settings to the given Nevron.Chart.NRadarSeries.
		/// </summary>
		/// <param name="settings">The NorroRa.WebUI.WebGrid.Chart.SeriesRadar that hold the settings.</param>
		/// <param name="series">The Nevron.Chart.NRadarSeries.</param>
		public static new void ApplySettings(SeriesRadar settings, NRadarSeries series)
		{
			// Radar series have no settings of their own, so only the common series settings are
			// applied.
			SeriesBridge.ApplySettings(settings, series);
        }
		#endregion
	}
}
