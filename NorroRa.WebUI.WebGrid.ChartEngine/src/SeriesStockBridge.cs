/*
 * Copies a web-grid stock series description onto a Nevron stock series after the shared XY
 * scatter settings. It sets the appearance mode, candle depth, style and width, and separate fill
 * and stroke styles for up candles, down candles and the high-low line.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Nevron.Chart;
using Nevron.GraphicsCore;
using NorroRa.WebUI.WebGrid.Chart;
using Nevron.EnterpriseDataConnectivity;
using SeriesAppearanceMode = NorroRa.WebUI.WebGrid.Chart.SeriesAppearanceMode;
using CandleStyle = NorroRa.WebUI.WebGrid.Chart.CandleStyle;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// Provides the Nevron engine to apply the properties from the SeriesStock class.
    /// </summary>
    [Serializable]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public class SeriesStockBridge : SeriesXYScatterBridge
    {
        #region ApplySettings(SeriesStock settings, NStockSeries series)

        /// <summary>
        /// Applies the NorroRa.WebUI.WebGrid.Chart.SeriesStock settings to the given Nevron.Chart.NStockSeries.
        /// </summary>
        /// <param name="settings">The NorroRa.WebUI.WebGrid.Chart.SeriesStock that hold the settings.</param>
        /// <param name="series">The Nevron.Chart.NStockSeries.</param>
        public static new void ApplySettings(SeriesStock settings, NStockSeries series)
        {
            // The base XY scatter settings are applied first.
            SeriesXYScatterBridge.ApplySettings(settings, series);

            // Only Line and Shapes are translated; other values keep the current AppearanceMode,
            // and the same holds for CandleStyle below.
            switch (settings.AppearanceMode)
            {
                case SeriesAppearanceMode.Line:
                    series.AppearanceMode = Nevron.Chart.SeriesAppearanceMode.Line;
                    break;
                case SeriesAppearanceMode.Shapes:
                    series.AppearanceMode = Nevron.Chart.SeriesAppearanceMode.Shapes;
                    break;
            }

            series.CandleDepthPercent = settings.CandleDepthPercent;

            switch (settings.CandleStyle)
            {
                case CandleStyle.Box:
                    series.CandleStyle = Nevron.Chart.CandleStyle.Box;
                    break;
                case CandleStyle.Snake:
                    series.CandleStyle = Nevron.Chart.CandleStyle.Snake;
                    break;
            }

            // A null CandleWidth keeps the current width.
            if (settings.CandleWidth != null)
                series.CandleWidth = new NLength(settings.CandleWidth.Value);

            // The stock series has two fill properties, so the property name is passed explicitly.
            // The fill bridge finds it by name, ignoring case, and replaces it with a newly built
            // fill; it skips color, gradient and hatch fills whose bridge returns false.
            ChartFillStyleBridge.ApplySettings(settings.DownFillStyle, series, "DownFillStyle");
            // Stroke styles are passed as the series' own nested objects rather than replaced.
            ChartStrokeStyleBridge.ApplySettings(settings.DownStrokeStyle, series.DownStrokeStyle);
            ChartStrokeStyleBridge.ApplySettings(settings.HighLowStrokeStyle, series.HighLowStrokeStyle);
            ChartFillStyleBridge.ApplySettings(settings.UpFillStyle, series, "UpFillStyle");
            ChartStrokeStyleBridge.ApplySettings(settings.UpStrokeStyle, series.UpStrokeStyle);
        }
        #endregion
    }
}
