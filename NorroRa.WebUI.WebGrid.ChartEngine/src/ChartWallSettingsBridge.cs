using System;
using System.Linq;
using Nevron.GraphicsCore;
using Nevron.Chart;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// This class exposes a method for converting <see cref="!:WebUI.ChartWallSettings"/> objects to their corresponding <see cref="!:Nevron.Chart.NChartWall"/> objects.
    /// </summary>
    public class ChartWallSettingsBridge : WebUIBaseClass
    {
        /// <summary>
        /// This method converts <see cref="!:WebUI.ChartWallSettings"/> objects to their corresponding <see cref="!:Nevron.Chart.NChartWall"/> objects.
        /// </summary>
        /// <param name="settings">
        /// A <see cref="!:WebUI.ChartWallSettings"/> object to convert into its corresponding <see cref="!:Nevron.Chart.NChartWall"/> object.
        /// </param>
        /// <param name="chartWall">
        /// The target <see cref="!:Nevron.Chart.NChartWall"/> object to retrieve the <see cref="!:WebUI.ChartWallSettings"/> attributes from.
        /// </param>
        public static void ApplySettings(ChartWallSettings settings, NChartWall chartWall)
        {
            // Both arguments are required. Null fails before any style is touched.
            if (settings == null) throw new ArgumentNullException("settings");
            if (chartWall == null) throw new ArgumentNullException("chartWall");

            ChartStrokeStyleBridge.ApplySettings(settings.BorderStyle, chartWall.BorderStyle);
            // The fill bridge receives the whole wall rather than a style object from it.
            ChartFillStyleBridge.ApplySettings(settings.FillStyle, chartWall);
            ChartShadowStyleBridge.ApplySettings(settings.ShadowStyle, chartWall.ShadowStyle);
            // Visibility is set last, after the border, fill and shadow are applied.
            chartWall.Visible = settings.Visible;
        }
    }
}
