using System;
using System.Linq;
using System.Web.UI;
using Nevron.GraphicsCore;
using Nevron.Chart;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// This class exposes a method for converting <see cref="!:WebUI.SeriesXYScatter"/> objects to their corresponding <see cref="!:Nevron.Chart.NXYScatterSeries"/> objects.
    /// </summary>
    [PersistenceMode(PersistenceMode.InnerProperty)]
    [Serializable]
    public class SeriesXYScatterBridge : SeriesBridge
    {
        /// <summary>
        /// This method converts a <see cref="!:WebUI.SeriesXYScatter"/> object to its corresponding <see cref="!:Nevron.Chart.NXYScatterSeries"/> object.
        /// </summary>
        /// <param name="settings">
        /// A <see cref="!:WebUI.SeriesXYScatter"/> object to convert into its corresponding <see cref="!:Nevron.Chart.NXYScatterSeries"/> object.
        /// </param>
        /// <param name="series">
        /// The target <see cref="!:Nevron.Chart.NXYScatterSeries"/> object to retrieve the
        /// <see cref="!:WebUI.SeriesXYScatter"/> object properties from.
        /// </param>
        public static void ApplySettings(SeriesXYScatter settings, NXYScatterSeries series)
        {
            // Both arguments are required before the series settings are applied.
            if (settings == null) throw new ArgumentNullException("settings");
            if (series == null) throw new ArgumentNullException("series");

            // The qualified call reaches the Series overload. Inside this class, an unqualified
            // call would bind to this method and recurse.
            SeriesBridge.ApplySettings(settings, series);
        }
    }
}
