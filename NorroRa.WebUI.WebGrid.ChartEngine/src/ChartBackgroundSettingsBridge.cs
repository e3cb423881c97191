/*
 * Applies background settings to a Nevron background style, writing the fill directly into it and
 * swapping in a new frame style built by the frame bridge.
 */
using NorroRa.WebUI.WebGrid.Chart;
using Nevron.GraphicsCore;

namespace NorroRa.WebUI.WebGrid.ChartEngine {
    public class ChartBackgroundSettingsBridge : NorroRa.WebUI.WebUIBaseClass {
        public static void ApplySettings(ChartBackgroundSettings settings, NBackgroundStyle backgroundStyle) {
            ChartFillStyleBridge.ApplySettings(settings.FillStyle, backgroundStyle);
            NFrameStyle frameStyle = ChartFrameStyleBridge.ApplySettings(settings.FrameStyle);
            // A null frame from the bridge keeps the background's existing frame style.
            if (frameStyle != null) {
                backgroundStyle.FrameStyle = frameStyle;
            }
        }
    }
}
