using System;
using System.Linq;
using Nevron.GraphicsCore;
using Nevron.Chart;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// This class exposes a method for converting a <see cref="!:WebUI.SeriesBase"/> object to its corresponding <see cref="!:Nevron.Chart.NSeriesBase"/> object.
    /// </summary>
    public class SeriesBaseBridge : WebUIBaseClass
    {
        /// <summary>
        /// This method converts a <see cref="!:WebUI.SeriesBase"/> object to its corresponding <see cref="!:Nevron.Chart.NSeriesBase"/> object.
        /// </summary>
        /// <param name="settings">
        /// A <see cref="!:WebUI.SeriesBase"/> object returning the <see cref="!:Nevron.Chart.NSeriesBase"/> object.
        /// </param>
        /// <param name="series">
        /// The target <see cref="!:Nevron.Chart.NSeriesBase"/> object to retrieve the <see cref="!:WebUI.SeriesBase"/> object attributes from.
        /// </param>
        public static void ApplySettings(SeriesBase settings, NSeriesBase series)
        {
            // Both arguments are required. The legend, shadow and visibility are applied only when
            // neither is null.
            if (settings == null) throw new ArgumentNullException("settings");
            if (series == null) throw new ArgumentNullException("series");

            SeriesLegendBridge.ApplySettings(settings.SeriesLegend, series.Legend);
            ChartShadowStyleBridge.ApplySettings(settings.ShadowStyle, series.ShadowStyle);
            // The series visibility is taken directly from the settings.
            series.Visible = settings.Visible;
        }
    }
}
