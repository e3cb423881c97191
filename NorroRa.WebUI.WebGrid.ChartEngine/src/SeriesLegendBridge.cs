using System;
using Nevron.GraphicsCore;
using Nevron.Chart;
using Nevron.UI.WebForm.Controls;
using Nevron.EnterpriseDataConnectivity;
using NorroRa.WebUI.WebGrid.Chart;
using SeriesLegendMode = NorroRa.WebUI.WebGrid.Chart.SeriesLegendMode;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
	/// <summary>
	/// Provides the Nevron engine to apply the properties from the SeriesLegend class.
	/// </summary>
	public class SeriesLegendBridge : WebUIBaseClass
	{
		#region ApplySettings(SeriesLegend settings, NSeriesLegend seriesLegend)
		/// <summary>
		/// Applies the NorroRa.WebUI.WebGrid.Chart.SeriesLegend settings to the given Nevron.Chart.NSeriesLegend.
		/// </summary>
		/// <param name="settings">The NorroRa.WebUI.WebGrid.Chart.SeriesLegend that hold the settings.</param>
		/// <param name="seriesLegend">The Nevron.Chart.NSeriesLegend.</param>
		public static void ApplySettings(SeriesLegend settings, NSeriesLegend seriesLegend)
		{
			// Both arguments are checked up front, so a null argument throws before any property
			// of the legend has been changed.
			if (settings == null)
				throw new ArgumentNullException("settings");

			if (seriesLegend == null)
				throw new ArgumentNullException("seriesLegend");

			seriesLegend.Format = settings.Format;
			seriesLegend.InheritSeriesShadowColor = settings.InheritSeriesShadowColor;
			seriesLegend.InheritSeriesShadowType = settings.InheritSeriesShadowType;

			// A Mode value outside the three mapped members leaves the legend's current Mode
			// unchanged.
			switch (settings.Mode)
			{
				case SeriesLegendMode.DataPoints:
					seriesLegend.Mode = Nevron.Chart.SeriesLegendMode.DataPoints;
					break;
				case SeriesLegendMode.None:
					seriesLegend.Mode = Nevron.Chart.SeriesLegendMode.None;
					break;
				case SeriesLegendMode.Series:
					seriesLegend.Mode = Nevron.Chart.SeriesLegendMode.Series;
					break;
			}


			// Shadow and text styles are handed to their own bridges, which write into the style
			// objects the legend already owns.
			ChartShadowStyleBridge.ApplySettings(settings.ShadowStyle, seriesLegend.ShadowStyle);
			ChartTextStyleBridge.ApplySettings(settings.TextStyle, seriesLegend.TextStyle);
        }
		#endregion
	}
}
