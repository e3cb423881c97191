/*
 * Copies legend header or footer settings onto a Nevron legend title: its inflate size, its text
 * and, through the text style bridge, its text style.
 */
using System;
using System.Web.UI.WebControls;
using NorroRa.WebUI.WebGrid.Chart;
using Nevron.Chart;
using Nevron.GraphicsCore;

namespace NorroRa.WebUI.WebGrid.ChartEngine {
    public class ChartLegendTitleBridge : NorroRa.WebUI.WebUIBaseClass {
        public static void ApplySettings(ChartLegendTitle settings, NLegendTitle legendTitle) {
            // Inflate is changed only if a height or width is given. Percentage units become
            // parent-relative lengths, and every other unit becomes its raw number in pixels. A
            // missing side is 0 pixels, so Height 20% alone gives 0px wide by 20% of the parent
            // high.
            if (settings.Inflate.Height.HasValue || settings.Inflate.Width.HasValue) {
                NLength height = settings.Inflate.Height.HasValue
                    ? (settings.Inflate.Height.Value.Type == UnitType.Percentage
                        ? new NLength((float)settings.Inflate.Height.Value.Value, NRelativeUnit.ParentPercentage)
                        : new NLength((float)settings.Inflate.Height.Value.Value, NGraphicsUnit.Pixel))
                    : new NLength(0f, NGraphicsUnit.Pixel);
                NLength width = settings.Inflate.Width.HasValue
                    ? (settings.Inflate.Width.Value.Type == UnitType.Percentage
                        ? new NLength((float)settings.Inflate.Width.Value.Value, NRelativeUnit.ParentPercentage)
                        : new NLength((float)settings.Inflate.Width.Value.Value, NGraphicsUnit.Pixel))
                    : new NLength(0f, NGraphicsUnit.Pixel);
                legendTitle.Inflate = new NSizeL(width, height);
            }
            // Text is assigned on every call, even when it is null or empty.
            legendTitle.Text = settings.Text;
            ChartTextStyleBridge.ApplySettings(settings.TextStyle, legendTitle.TextStyle);
        }
    }
}
