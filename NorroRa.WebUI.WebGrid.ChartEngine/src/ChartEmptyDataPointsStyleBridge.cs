/*
 * Maps a web-grid empty-data-point description onto a Nevron empty-data-points appearance:
 * appearance mode, border, fill, marker mode and whether labels show. The modes are translated
 * value by value between the matching enums of the two libraries, while border and fill go through
 * the stroke and fill bridges.
 */
using System;
using NorroRa.WebUI.WebGrid.Chart;
using Nevron.Chart;
using EmptyDataPointsAppearanceMode = NorroRa.WebUI.WebGrid.Chart.EmptyDataPointsAppearanceMode;
using EmptyDataPointsMarkerMode = NorroRa.WebUI.WebGrid.Chart.EmptyDataPointsMarkerMode;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// Provides the Nevron engine to apply the properties from the ChartEmptyDataPointsStyle class.
    /// </summary>
    public class ChartEmptyDataPointsStyleBridge : WebUIBaseClass
    {
        #region ApplySettings(ChartEmptyDataPointsStyle settings, NEmptyDataPointsAppearance emptyDataPointsAppearance)
        /// <summary>
        /// Applies the NorroRa.WebUI.WebGrid.Chart.ChartEmptyDataPointsStyle settings to the given Nevron.Chart.NEmptyDataPointsAppearance.
        /// </summary>
        /// <param name="settings">The NorroRa.WebUI.WebGrid.Chart.ChartEmptyDataPointsStyle that hold the settings.</param>
        /// <param name="emptyDataPointsAppearance">The Nevron.Chart.NEmptyDataPointsAppearance.</param>
        public static void ApplySettings(ChartEmptyDataPointsStyle settings, NEmptyDataPointsAppearance emptyDataPointsAppearance)
        {
            // Both arguments are checked before any property is set, so a null input throws
            // ArgumentNullException and leaves the target untouched.
            if (settings == null)
                throw new ArgumentNullException("settings");

            if (emptyDataPointsAppearance == null)
                throw new ArgumentNullException("emptyDataPointsAppearance");

            // Only Diagonal, Empty and GapInLine are translated; any other value keeps the current
            // AppearanceMode.
            switch (settings.AppearanceMode)
            {
                case EmptyDataPointsAppearanceMode.Diagonal:
                    emptyDataPointsAppearance.AppearanceMode = Nevron.Chart.EmptyDataPointsAppearanceMode.Diagonal;
                    break;

                case EmptyDataPointsAppearanceMode.Empty:
                    emptyDataPointsAppearance.AppearanceMode = Nevron.Chart.EmptyDataPointsAppearanceMode.Empty;
                    break;

                case EmptyDataPointsAppearanceMode.GapInLine:
                    emptyDataPointsAppearance.AppearanceMode = Nevron.Chart.EmptyDataPointsAppearanceMode.GapInLine;
                    break;
            }

            ChartStrokeStyleBridge.ApplySettings(settings.BorderStyle, emptyDataPointsAppearance.BorderStyle);
            // The fill bridge looks up the appearance's FillStyle property by name and replaces
            // it; for a color fill with an empty color it changes nothing.
            ChartFillStyleBridge.ApplySettings(settings.FillStyle, emptyDataPointsAppearance);

            // Only All and BetweenNonEmptyPoints are translated; other values keep the current
            // MarkerMode.
            switch (settings.MarkerMode)
            {
                case EmptyDataPointsMarkerMode.All:
                    emptyDataPointsAppearance.MarkerMode = Nevron.Chart.EmptyDataPointsMarkerMode.All;
                    break;

                case EmptyDataPointsMarkerMode.BetweenNonEmptyPoints:
                    emptyDataPointsAppearance.MarkerMode = Nevron.Chart.EmptyDataPointsMarkerMode.BetweenNonEmptyPoints;
                    break;
            }

            emptyDataPointsAppearance.ShowLabels = settings.ShowLabels;
        }
        #endregion
    }
}
