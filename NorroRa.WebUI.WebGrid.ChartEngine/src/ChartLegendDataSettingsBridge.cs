using System;
using System.Web.UI.WebControls;
using NorroRa.WebUI.WebGrid.Chart;
using Nevron.Chart;
using Nevron.GraphicsCore;
using LegendExpandMode = NorroRa.WebUI.WebGrid.Chart.LegendExpandMode;

namespace NorroRa.WebUI.WebGrid.ChartEngine {
    /// <summary>
    /// Copies legend data settings onto a Nevron legend data object. This covers cell margins, row
    /// and column counts, expand mode, mark size and text offset.
    /// </summary>
    public class ChartLegendDataSettingsBridge : NorroRa.WebUI.WebUIBaseClass {
        /// <summary>
        /// Both arguments are required, and a null for either throws ArgumentNullException before
        /// anything is changed.
        /// </summary>
        public static void ApplySettings(ChartLegendDataSettings settings, NLegendData legendData) {
            if (settings == null) {
                throw new ArgumentNullException("settings");
            }
            if (legendData == null) {
                throw new ArgumentNullException("legendData");
            }

            // The margins are handed to the margin bridge along with the target object and the
            // property name "CellMargins".
            ChartMarginValueBridge.ApplySettings(settings.CellMargins, legendData, "CellMargins");
            // The column and row counts are copied on every call, including zero.
            legendData.ColCount = settings.ColCount;
            // An unlisted expand mode leaves the legend data's current expand mode unchanged.
            switch (settings.ExpandMode) {
                case LegendExpandMode.DownThenRight:
                    legendData.ExpandMode = Nevron.Chart.LegendExpandMode.DownThenRight;
                    break;
                case LegendExpandMode.DownThenRightBottomUp:
                    legendData.ExpandMode = Nevron.Chart.LegendExpandMode.DownThenRightBottomUp;
                    break;
                case LegendExpandMode.RightThenDown:
                    legendData.ExpandMode = Nevron.Chart.LegendExpandMode.RightThenDown;
                    break;
                case LegendExpandMode.RightThenDownRightToLeft:
                    legendData.ExpandMode = Nevron.Chart.LegendExpandMode.RightThenDownRightToLeft;
                    break;
                default:
                    break;
            }
            // Mark size is changed only when a height or width is given. Percentage units become
            // parent-relative lengths, and any other unit becomes its raw number in pixels. A
            // missing side becomes 0 pixels, so Width 12px alone gives 12px by 0px.
            if (settings.MarkSize.Height.HasValue || settings.MarkSize.Width.HasValue) {
                NLength height = settings.MarkSize.Height.HasValue
                    ? (settings.MarkSize.Height.Value.Type == UnitType.Percentage
                        ? new NLength((float)settings.MarkSize.Height.Value.Value, NRelativeUnit.ParentPercentage)
                        : new NLength((float)settings.MarkSize.Height.Value.Value, NGraphicsUnit.Pixel))
                    : new NLength(0f, NGraphicsUnit.Pixel);
                NLength width = settings.MarkSize.Width.HasValue
                    ? (settings.MarkSize.Width.Value.Type == UnitType.Percentage
                        ? new NLength((float)settings.MarkSize.Width.Value.Value, NRelativeUnit.ParentPercentage)
                        : new NLength((float)settings.MarkSize.Width.Value.Value, NGraphicsUnit.Pixel))
                    : new NLength(0f, NGraphicsUnit.Pixel);
                legendData.MarkSize = new NSizeL(width, height);
            }
            legendData.RowCount = settings.RowCount;
            // An unset text offset keeps the existing offset.
            if (settings.TextOffset.HasValue) {
                legendData.TextOffset = new NLength(settings.TextOffset.Value);
            }
        }
    }
}
