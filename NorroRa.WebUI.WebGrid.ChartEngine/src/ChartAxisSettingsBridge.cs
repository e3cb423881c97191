/*
 * Copies one axis's settings onto a Nevron axis and its standard scale configurator. Simple flags
 * are copied directly, and the label generation mode is mapped between the two enums. Label, grid
 * and title styles go to their own bridge classes. The scale's strip style list is then rebuilt
 * from the settings.
 */
using NorroRa.WebUI.WebGrid.Chart;
using Nevron.Chart;
using Nevron.GraphicsCore;
using LabelGenerationMode = NorroRa.WebUI.WebGrid.Chart.LabelGenerationMode;

namespace NorroRa.WebUI.WebGrid.ChartEngine {
    public class ChartAxisSettingsBridge : NorroRa.WebUI.WebUIBaseClass {
        /// <summary>
        /// The caller supplies both the axis and its scale configurator. Calling this twice leaves
        /// the same strip styles rather than doubling them, because the strip list is cleared
        /// before it is refilled.
        /// </summary>
        public static void ApplySettings(ChartAxisSettings settings, NAxis axis, NStandardScaleConfigurator scale) {
            axis.Visible = settings.Visible;
            scale.AutoLabels = settings.AutoLabels;
            scale.AutoMinorTicks = settings.AutoMinorTicks;
            scale.Invert = settings.Invert;
            NScaleStripStyle stripStyle;
            // The enums are mapped case by case. Any value not listed here falls to the default
            // branch and leaves the scale's current label generation mode untouched.
            switch (settings.LabelGenerationMode) {
                case LabelGenerationMode.None:
                    scale.LabelGenerationMode = Nevron.Chart.LabelGenerationMode.None;
                    break;
                case LabelGenerationMode.PurePosition:
                    scale.LabelGenerationMode = Nevron.Chart.LabelGenerationMode.PurePosition;
                    break;
                case LabelGenerationMode.PureValue:
                    scale.LabelGenerationMode = Nevron.Chart.LabelGenerationMode.PureValue;
                    break;
                default:
                    break;
            }
            ChartScaleLabelStyleBridge.ApplySettings(settings.LabelStyle, scale.LabelStyle);
            ChartScaleGridStyleBridge.ApplySettings(settings.MajorGridStyle, scale.MajorGridStyle);
            // The major tick mode is forced to AutoMaxCount on every call; no setting controls it.
            scale.MajorTickMode = MajorTickMode.AutoMaxCount;
            ChartScaleGridStyleBridge.ApplySettings(settings.MinorGridStyle, scale.MinorGridStyle);
            // A count of zero or less keeps whatever minor tick count the scale already has.
            if (settings.MinorTickCount > 0) {
                scale.MinorTickCount = settings.MinorTickCount;
            }
            scale.NumberOfTicksPerLabel = settings.NumberOfTicksPerLabel;
            ChartScaleTitleStyleBridge.ApplySettings(settings.Title, scale.Title);
            scale.StripStyles.Clear();
            // Each strip setting is turned into a new Nevron strip style by its bridge and
            // appended in the order it appears in the settings.
            foreach (ChartScaleStripStyle stripStyleSettings in settings.StripStyles) {
                stripStyle = ChartScaleStripStyleBridge.ApplySettings(stripStyleSettings);
                scale.StripStyles.Add(stripStyle);
            }
        }
    }
}
