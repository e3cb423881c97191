using System;
using System.Linq;
using System.Web.UI;
using Nevron.GraphicsCore;
using Nevron.Chart;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// This class exposes a method for converting a <see cref="!:WebUI.SeriesXYZScatter"/> object to its corresponding <see cref="!:Nevron.Chart.NXYZScatterSeries"/> object.
    /// </summary>
    [PersistenceMode(PersistenceMode.InnerProperty)]
    [Serializable]
    public class SeriesXYZScatterBridge : SeriesXYScatterBridge
	{
        /// <summary>
        /// This method converts a <see cref="!:WebUI.SeriesXYZScatter"/> object to its corresponding <see cref="!:Nevron.Chart.NXYZScatterSeries"/> object.
        /// </summary>
        /// <param name="settings">
        /// A <see cref="!:WebUI.SeriesXYZScatter"/> object to convert into its corresponding <see cref="!:Nevron.Chart.NXYZScatterSeries"/> object.
        /// </param>
        /// <param name="series">
        /// The target <see cref="!:Nevron.Chart.NXYZScatterSeries"/> object to retrieve the
        /// <see cref="!:WebUI.SeriesXYZScatter"/> object attributes from.
        /// </param>
        public static void ApplySettings(SeriesXYZScatter settings, NXYZScatterSeries series)
        {
            // Both arguments are required before the scatter settings are applied.
            if (settings == null) throw new ArgumentNullException("settings");
            if (series == null) throw new ArgumentNullException("series");

            // The qualified call reaches the XY overload. An unqualified call here would bind to
            // this method and recurse.
            SeriesXYScatterBridge.ApplySettings(settings, series);
        }
    }
}
