using NorroRa.WebUI.WebGrid.Chart;
using Nevron.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
	/// <summary>
	/// Provides the Nevron engine to apply the properties from the SeriesLineBase class.
	/// </summary>
	public class SeriesLineBaseBridge : SeriesXYZScatterBridge
	{
		#region ApplySettings(SeriesLineBase settings, NLineSeriesBase series)
		/// <summary>
		/// Applies the NorroRa.WebUI.WebGrid.Chart.SeriesLineBase settings to the given Nevron.Chart.NLineSeriesBase.
		/// </summary>
		/// <param name="settings">The NorroRa.WebUI.WebGrid.Chart.SeriesLineBase that hold the settings.</param>
		/// <param name="series">The Nevron.Chart.NLineSeriesBase.</param>
		public static new void ApplySettings(SeriesLineBase settings, NLineSeriesBase series)
		{
			// Line-base settings add nothing beyond the scatter settings. This step exists so that
			// the line, smooth-line and step-line bridges share a single base call.
			SeriesXYZScatterBridge.ApplySettings(settings, series);
		}
		#endregion
	}
}
