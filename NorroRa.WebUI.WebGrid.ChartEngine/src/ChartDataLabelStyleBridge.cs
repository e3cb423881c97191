/*
 * Copies a web-grid data label description onto a Nevron data label style: optional arrow lengths,
 * arrow stroke, format, text style, vertical alignment and visibility. Stroke and text are handed
 * to their own bridges.
 */
using NorroRa.WebUI.WebGrid.Chart;
using Nevron.Chart;
using Nevron.GraphicsCore;
using Nevron.UI.WebForm.Controls;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// Provides the Nevron engine to apply the properties from the ChartDataLabelStyle class.
    /// </summary>
    public class ChartDataLabelStyleBridge : WebUIBaseClass
    {
        #region ApplySettings(ChartDataLabelStyle settings, NDataLabelStyle dataLabelStyle)
        /// <summary>
        /// Applies the NorroRa.WebUI.WebGrid.Chart.ChartDataLabelStyle settings to the given Nevron.Chart.NDataLabelStyle.
        /// </summary>
        /// <param name="settings">The NorroRa.WebUI.WebGrid.Chart.ChartDataLabelStyle that hold the settings.</param>
        /// <param name="dataLabelStyle">The Nevron.Chart.NDataLabelStyle.</param>
        public static void ApplySettings(ChartDataLabelStyle settings, NDataLabelStyle dataLabelStyle)
        {
            // A null length keeps the target's current arrow length; a value is wrapped with the
            // single-argument NLength constructor, without an explicit unit.
            if (settings.ArrowLength != null)
                dataLabelStyle.ArrowLength = new NLength(settings.ArrowLength.Value);

            if (settings.ArrowPointerLength != null)
                dataLabelStyle.ArrowPointerLength = new NLength(settings.ArrowPointerLength.Value);

            // The stroke and text bridges receive the label's own nested style objects, not new
            // ones.
            ChartStrokeStyleBridge.ApplySettings(settings.ArrowStrokeStyle, dataLabelStyle.ArrowStrokeStyle);
            dataLabelStyle.Format = settings.Format;
            ChartTextStyleBridge.ApplySettings(settings.TextStyle, dataLabelStyle.TextStyle);

            // Alignment values not listed keep the current VertAlign.
            switch (settings.VerticalAlign)
            {
                case VerticalAlign.Bottom:
                    dataLabelStyle.VertAlign = Nevron.VertAlign.Bottom;
                    break;
                case VerticalAlign.Middle:
                    dataLabelStyle.VertAlign = Nevron.VertAlign.Middle;
                    break;
                case VerticalAlign.Top:
                    dataLabelStyle.VertAlign = Nevron.VertAlign.Top;
                    break;
            }

            dataLabelStyle.Visible = settings.Visible;
        }
        #endregion
    }
}
