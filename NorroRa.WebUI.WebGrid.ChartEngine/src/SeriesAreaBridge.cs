using System;
using System.Linq;
using Nevron.GraphicsCore;
using Nevron.Chart;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// This class exposes the methods for converting a <see cref="!:WebUI.SeriesArea"/> object to its corresponding <see cref="!:Nevron.Chart.NAreaSeries"/> object.
    /// </summary>
    public class SeriesAreaBridge : SeriesXYScatterBridge
    {
        /// <summary>
        /// This method converts a <see cref="!:WebUI.SeriesArea"/> object to its corresponding <see cref="!:Nevron.Chart.NAreaSeries"/> object.
        /// </summary>
        /// <param name="settings">
        /// A <see cref="!:WebUI.SeriesArea"/> object receiving the <see cref="!:Nevron.Chart.NAreaSeries"/> object.
        /// </param>
        /// <param name="series">
        /// The target <see cref="!:Nevron.Chart.NAreaSeries"/> object to retrieve the <see cref="!:WebUI.SeriesArea"/> attributes from.
        /// </param>
        public static void ApplySettings(SeriesArea settings, NAreaSeries series)
        {
            // Both arguments are required before the scatter settings are applied.
            if (settings == null) throw new ArgumentNullException("settings");
            if (series == null) throw new ArgumentNullException("series");

            // The qualified call reaches the scatter overload. Inside this class, an unqualified
            // call would find this class's own method first.
            SeriesXYScatterBridge.ApplySettings(settings, series);
            // The area values are copied as given after the shared series settings.
            series.DepthPercent = settings.DepthPercent;
            series.DropLines = settings.DropLines;
            series.Origin = settings.Origin;
            series.UseOrigin = settings.UseOrigin;
        }
    }
}
