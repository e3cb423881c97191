using NorroRa.WebUI.WebGrid.Chart;
using Nevron.GraphicsCore;
using Nevron.UI.WebForm.Controls;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// Provides the Nevron engine to apply the properties from the ChartFontStyle class.
    /// </summary>
    public class ChartFontStyleBridge : WebUIBaseClass
    {
        #region ApplySettings(ChartFontStyle settings, NFontStyle fontStyle)
        /// <summary>
        /// Applies the NorroRa.WebUI.WebGrid.Chart.ChartFontStyle settings to the given Nevron.GraphicsCore.NFontStyle.
        /// </summary>
        /// <param name="settings">The NorroRa.WebUI.WebGrid.Chart.ChartFontStyle that hold the settings.</param>
        /// <param name="fontStyle">The Nevron.GraphicsCore.NFontStyle.</param>
        public static void ApplySettings(ChartFontStyle settings, NFontStyle fontStyle)
        {
            // A null EmSize keeps the font's current size. The other values are always
            // overwritten.
            if (settings.EmSize != null)
                fontStyle.EmSize = new NLength(settings.EmSize.Value);

            fontStyle.GdiCharSet = settings.GdiCharSet;
            fontStyle.GdiVerticalFont = settings.GdiVerticalFont;
            fontStyle.Name = settings.Name;
            fontStyle.Style = settings.Style;
        }
        #endregion
    }
}
