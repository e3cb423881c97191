using System;
using Nevron.GraphicsCore;
using Nevron.Chart;
using System.Web.UI.WebControls;
using Nevron.EnterpriseDataConnectivity;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
	/// <summary>
	/// Provides the Nevron engine to apply the properties from the SeriesSmoothLine class.
	/// </summary>
	public class SeriesSmoothLineBridge : SeriesLineBaseBridge
	{
		#region ApplySettings(SeriesSmoothLine settings, NSmoothLineSeries series)
		/// <summary>
		/// Applies the NorroRa.WebUI.WebGrid.Chart.SeriesSmoothLine settings to the given Nevron.Chart.NSmoothLineSeries.
		/// </summary>
		/// <param name="settings">The NorroRa.WebUI.WebGrid.Chart.SeriesSmoothLine that hold the settings.</param>
		/// <param name="series">The Nevron.Chart.NSmoothLineSeries.</param>
		public static new void ApplySettings(SeriesSmoothLine settings, NSmoothLineSeries series)
		{
			// Rejects null arguments before any setting reaches the series.
			if (settings == null)
				throw new ArgumentNullException("settings");

			if (series == null)
				throw new ArgumentNullException("series");

			SeriesLineBaseBridge.ApplySettings(settings, series);

			// This flag is copied after the line-base settings have been applied.
			series.Use1DInterpolationForXYScatter = settings.Use1DInterpolationForXYScatter;
		}
		#endregion
	}
}
