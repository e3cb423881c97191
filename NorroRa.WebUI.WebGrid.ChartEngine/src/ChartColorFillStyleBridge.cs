using System;
using NorroRa.WebUI.WebGrid.Chart;
using Nevron.GraphicsCore;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// Provides the Nevron engine to apply the properties from the ChartColorFillStyle class.
    /// </summary>
    public class ChartColorFillStyleBridge : WebUIBaseClass
    {
        #region ApplySettings(ChartColorFillStyle settings, NColorFillStyle colorFillStyle)
        /// <summary>
        /// Applies the NorroRa.WebUI.WebGrid.Chart.ChartColorFillStyle settings to the given Nevron.GraphicsCore.NColorFillStyle.
        /// </summary>
        /// <param name="settings">The NorroRa.WebUI.WebGrid.Chart.ChartColorFillStyle that hold the settings.</param>
        /// <param name="colorFillStyle">The Nevron.GraphicsCore.NColorFillStyle.</param>
        /// <returns>Returns if the settings has been applyed.</returns>
        public static bool ApplySettings(ChartColorFillStyle settings, NColorFillStyle colorFillStyle)
        {
            // Both arguments must be non-null. Null values throw instead of returning false.
            if (settings == null)
                throw new ArgumentNullException("settings");

            if (colorFillStyle == null)
                throw new ArgumentNullException("colorFillStyle");

            // An empty color means "no color fill". The method then returns false and the target
            // is left untouched, which lets the caller skip assigning it.
            if (!settings.Color.IsEmpty)
            {
                colorFillStyle.Color = settings.Color;
                colorFillStyle.SetTransparencyPercent(settings.TransparancyPercent);
                return true;
            }

            return false;
        }
        #endregion
    }
}
