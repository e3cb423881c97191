using NorroRa.WebUI.WebGrid.Chart;
using Nevron.GraphicsCore;
using Nevron.UI.WebForm.Controls;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// Provides the Nevron engine to apply the properties from the ChartFrameStyle class.
    /// </summary>
    public class ChartFrameStyleBridge : WebUIBaseClass
    {
        #region ApplySettings(ChartFrameStyle settings)
        /// <summary>
        /// Applies the NorroRa.WebUI.WebGrid.Chart.ChartFrameStyle settings to the a new instance of Nevron.GraphicsCore.NFrameStyle.
        /// </summary>
        /// <param name="settings">NorroRa.WebUI.WebGrid.Chart.ChartFrameStyle that hold the settings.</param>
        /// <returns>An instance of Nevron.GraphicsCore.NFrameStyle, or null if frame type is equal to ChartFrameType.None.</returns>
        public static NFrameStyle ApplySettings(ChartFrameStyle settings)
        {
            // A new frame style object is returned on every call, and the caller must assign it.
            // Any frame type other than image or standard returns null.
            switch (settings.ChartFrameType)
            {
                case ChartFrameType.ImageFrame:
                    NImageFrameStyle imageFrameStyle = new NImageFrameStyle();
                    ChartImageFrameStyleBridge.ApplySettings(settings.ImageFrameStyle, imageFrameStyle);
                    return imageFrameStyle;
                case ChartFrameType.StandardFrame:
                    NStandardFrameStyle standardFrameStyle = new NStandardFrameStyle();
                    ChartStandardFrameStyleBridge.ApplySettings(settings.StandardFrameStyle, standardFrameStyle);
                    return standardFrameStyle;
                default:
                    return null;
            }
        }
        #endregion
    }
}
