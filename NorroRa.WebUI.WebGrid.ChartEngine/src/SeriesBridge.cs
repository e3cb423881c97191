using System;
using System.Linq;
using Nevron.GraphicsCore;
using Nevron.Chart;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// This class exposes a method for converting a <see cref="!:WebUI.Series"/> object to its corresponding <see cref="!:Nevron.Chart.NSeries"/> object.
    /// </summary>
    public class SeriesBridge : SeriesBaseBridge
    {
        /// <summary>
        /// This method converts a <see cref="!:WebUI.Series"/> object to its corresponding <see cref="!:Nevron.Chart.NSeries"/> object.
        /// </summary>
        /// <param name="settings">
        /// A <see cref="!:WebUI.Series"/> object returning the <see cref="!:Nevron.Chart.NSeries"/> object.
        /// </param>
        /// <param name="series">
        /// The target <see cref="!:Nevron.Chart.NSeries"/> object to retrieve the <see cref="!:WebUI.Series"/> object attributes from.
        /// </param>
        public static void ApplySettings(Series settings, NSeries series)
        {
            // Both arguments are required before any base or style settings are applied.
            if (settings == null) throw new ArgumentNullException("settings");
            if (series == null) throw new ArgumentNullException("series");

            // The base settings are applied first, followed by the border, data label and
            // empty-point styles.
            SeriesBaseBridge.ApplySettings(settings, series);
            ChartStrokeStyleBridge.ApplySettings(settings.BorderStyle, series.BorderStyle);
            ChartDataLabelStyleBridge.ApplySettings(settings.DataLabelStyle, series.DataLabelStyle);
            ChartEmptyDataPointsStyleBridge.ApplySettings(settings.EmptyDataPointStyle, series.EmptyDataPointsAppearance);
        }
    }
}
