/*
 * Applies legend settings to a Nevron legend by sending each part to its own bridge. Data layout,
 * fill, header, footer, the border strokes and the shadow are handled this way. Only the mode enum
 * and the grid line scaling flag are set directly here.
 */
using System;
using NorroRa.WebUI.WebGrid.Chart;
using Nevron.Chart;
using NorroRa.WebUI;
using LegendMode = NorroRa.WebUI.WebGrid.Chart.LegendMode;

namespace NorroRa.WebUI.WebGrid.ChartEngine {
    public class ChartLegendSettingsBridge : NorroRa.WebUI.WebUIBaseClass {
        /// <summary>
        /// Null arguments throw ArgumentNullException. A null DataSettings also throws, from the
        /// legend data bridge on the next line, before any other part of the legend is changed.
        /// </summary>
        public static void ApplySettings(ChartLegendSettings settings, NLegend legend) {
            if (settings == null) {
                throw new ArgumentNullException("settings");
            }
            if (legend == null) {
                throw new ArgumentNullException("legend");
            }

            ChartLegendDataSettingsBridge.ApplySettings(settings.DataSettings, legend.Data);
            // The fill bridge is given the legend itself rather than one of its sub-styles.
            ChartFillStyleBridge.ApplySettings(settings.FillStyle, legend);
            // The footer and header settings go through the title bridge, which reads their
            // Inflate size directly and so needs both to be non-null.
            ChartLegendTitleBridge.ApplySettings(settings.Footer, legend.Footer);
            ChartLegendTitleBridge.ApplySettings(settings.Header, legend.Header);
            ChartStrokeStyleBridge.ApplySettings(settings.HorizontalBorderStyle, legend.HorizontalBorderStyle);
            // A legend mode not listed here leaves the legend's current mode unchanged.
            switch (settings.Mode) {
                case LegendMode.DateTimed:
                    legend.Mode = Nevron.Chart.LegendMode.DateTimed;
                    break;
                case LegendMode.Normal:
                    legend.Mode = Nevron.Chart.LegendMode.Normal;
                    break;
                default:
                    break;
            }
            ChartStrokeStyleBridge.ApplySettings(settings.OuterBottomBorderStyle, legend.OuterBottomBorderStyle);
            ChartStrokeStyleBridge.ApplySettings(settings.OuterLeftBorderStyle, legend.OuterLeftBorderStyle);
            ChartStrokeStyleBridge.ApplySettings(settings.OuterRightBorderStyle, legend.OuterRightBorderStyle);
            ChartStrokeStyleBridge.ApplySettings(settings.OuterTopBorderStyle, legend.OuterTopBorderStyle);
            legend.ScaleLegendGridLines = settings.ScaleLegendGridLines;
            ChartShadowStyleBridge.ApplySettings(settings.ShadowStyle, legend.ShadowStyle);
            ChartStrokeStyleBridge.ApplySettings(settings.VerticalBorderStyle, legend.VerticalBorderStyle);
        }
    }
}
