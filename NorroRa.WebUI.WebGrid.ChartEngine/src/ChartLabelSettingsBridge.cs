/*
 * Creates a new Nevron label from the text settings and returns it docked to fill its container,
 * with bounds mode Fit. The caller is left to add the label to a chart.
 */
using System.Windows.Forms;
using NorroRa.WebUI.WebGrid.Chart;
using BoundsMode = Nevron.GraphicsCore.BoundsMode;
using Nevron.Chart;
using Nevron.GraphicsCore;
using Vs = System.Windows.Forms;
namespace NorroRa.WebUI.WebGrid.ChartEngine {
    public class ChartLabelSettingsBridge {
        public static NLabel ApplySettings(ChartLabelSettings settings) {
            NLabel label = new NLabel(settings.Text);
            ChartTextStyleBridge.ApplySettings(settings.TextStyle, label.TextStyle);
            label.Dock = Vs.DockStyle.Fill;
            label.BoundsMode = BoundsMode.Fit;
            return label;
        }
    }
}
