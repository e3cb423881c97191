/*
 * Copies grid chart settings onto the chart engine's control and chart objects in two steps. The
 * overload taking a control sets the background, picks the render device from the chosen series
 * type, applies size, visibility and visual effects, then builds a new chart, legend and header
 * label and rebuilds the control's panel collection from them. The overload taking a chart sets
 * depth, orientation, bounds mode, lighting, legend, projection and walls. That overload reads
 * chart.DisplayOnLegend, which the control overload sets on the chart it creates. Neither overload
 * checks its arguments for null.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Nevron.GraphicsCore;
using Nevron.Chart;
using Nevron.Chart.WebForm;
using NorroRa.WebUI.WebGrid.Chart;
using ContentAlignment = System.Drawing.ContentAlignment;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// Represents a bridge that exposes methods for converting <see cref="!:WebUI.ChartSettings"/> objects to their corresponding <see cref="!:Nevron.Chart.WebForm.NChartControl"/> objects.
    /// </summary>
    public class ChartSettingsBridge : WebUIBaseClass
    {
        /// <summary>
        /// This method converts <see cref="!:WebUI.ChartSettings"/> objects to their corresponding <see cref="!:Nevron.Chart.WebForm.NChartControl"/> objects.
        /// </summary>
        /// <param name="settings">
        /// A <see cref="!:WebUI.ChartSettings"/> object to retrieve the <see cref="!:Nevron.Chart.NChart"/> object.
        /// </param>
        /// <param name="control">
        /// A <see cref="!:Nevron.Chart.WebForm.NChartControl"/> object to select the <see cref="!:Nevron.Chart.NChart"/> to be customized.
        /// </param>
        public static void ApplySettings(ChartSettings settings, NChartControl control)
        {
            // A null settings or control fails here with a NullReferenceException, because nothing
            // is validated before this first dereference.
            ChartBackgroundSettingsBridge.ApplySettings(settings.BackgroundSettings, control.BackgroundStyle);

            // Each chart type looks at its own series settings object. 3D series variants switch
            // the control to OpenGL and flat variants to GDI. A series type not listed in an inner
            // switch, or a chart type not listed here, leaves RenderDevice as it already was.
            switch (settings.ChartType)
            {
                case ChartType.Area:
                    {
                        // Example: ChartType.Area with SeriesAreaType.OverlappedArea3D falls into
                        // the first case group and selects OpenGL.
                        switch (settings.SeriesAreaSettings.Type)
                        {
                            case SeriesAreaType.ForwardRibbon3D:
                            case SeriesAreaType.OverlappedArea3D:
                            case SeriesAreaType.UnderlappedArea3D:
                                control.Settings.RenderDevice = RenderDevice.OpenGL;
                                break;
                            case SeriesAreaType.ForwardRibbon:
                            case SeriesAreaType.OverlappedArea:
                            case SeriesAreaType.UnderlappedArea:
                                control.Settings.RenderDevice = RenderDevice.GDI;
                                break;
                        }
                    }
                    break;
                case ChartType.Column:
                    {
                        switch (settings.SeriesColumnSettings.Type)
                        {
                            case SeriesColumnType.Cylinder3D:
                            case SeriesColumnType.FloatingColumn3D:
                            case SeriesColumnType.OverlappedColumn3D:
                            case SeriesColumnType.Stacked3DColumn3D:
                                control.Settings.RenderDevice = RenderDevice.OpenGL;
                                break;
                            case SeriesColumnType.FloatingColumn:
                            case SeriesColumnType.OverlappedColumn:
                            case SeriesColumnType.Stacked3DColumn:
                                control.Settings.RenderDevice = RenderDevice.GDI;
                                break;
                        }
                    }
                    break;
                case ChartType.Bar:
                    {
                        switch (settings.SeriesBarSettings.Type)
                        {
                            case SeriesBarType.Cylinder3D:
                            case SeriesBarType.FloatingBar3D:
                            case SeriesBarType.OverlappedBar3D:
                            case SeriesBarType.Stacked3DBar3D:
                                control.Settings.RenderDevice = RenderDevice.OpenGL;
                                break;
                            case SeriesBarType.FloatingBar:
                            case SeriesBarType.OverlappedBar:
                            case SeriesBarType.Stacked3DBar:
                                control.Settings.RenderDevice = RenderDevice.GDI;
                                break;
                        }
                    }
                    break;
                case ChartType.Line:
                    {
                        // For lines, the bordered, bordered-symbol and arrowed styles select
                        // OpenGL; plain, smooth, symbol and filled lines stay on GDI.
                        switch (settings.SeriesLineSettings.Type)
                        {
                            case SeriesLineType.BorderedLine:
                            case SeriesLineType.FilledBorderedLine:
                            case SeriesLineType.SmoothBorderedLine:
                            case SeriesLineType.SmoothBorderedSymbol:
                            case SeriesLineType.BorderedSymbol:
                            case SeriesLineType.BorderedSymbolLine:
                            case SeriesLineType.ArrowedLine:
                            case SeriesLineType.ClosedArrowedLine:
                                control.Settings.RenderDevice = RenderDevice.OpenGL;
                                break;
                            case SeriesLineType.Line:
                            case SeriesLineType.SmoothLine:
                            case SeriesLineType.SmoothSymbol:
                            case SeriesLineType.Symbol:
                            case SeriesLineType.SymbolLine:
                            case SeriesLineType.FilledLine:
                                control.Settings.RenderDevice = RenderDevice.GDI;
                                break;
                        }
                    }
                    break;
                case ChartType.StepLine:
                    {
                        switch (settings.SeriesStepLineSettings.Type)
                        {
                            case SeriesStepLineType.BorderedStepLine:
                            case SeriesStepLineType.FilledBorderedStepLine:
                                control.Settings.RenderDevice = RenderDevice.OpenGL;
                                break;
                            case SeriesStepLineType.StepLine:
                            case SeriesStepLineType.FilledStepLine:
                                control.Settings.RenderDevice = RenderDevice.GDI;
                                break;
                        }

                    }
                    break;
                // Point has no series sub-type check, so it always renders with GDI.
                case ChartType.Point:
                    control.Settings.RenderDevice = RenderDevice.GDI;
                    break;
                case ChartType.Pie:
                    {
                        switch (settings.SeriesPieSettings.Type)
                        {
                            case SeriesPieType.Pie3D:
                            case SeriesPieType.FloatingPie3D:
                                control.Settings.RenderDevice = RenderDevice.OpenGL;
                                break;
                            case SeriesPieType.FloatingPie:
                            case SeriesPieType.Pie:
                                control.Settings.RenderDevice = RenderDevice.GDI;
                                break;
                        }
                    }
                    break;
                case ChartType.Doughnut:
                    {
                        switch (settings.SeriesDoughnutSettings.Type)
                        {
                            case SeriesDoughnutType.Doughnut3D:
                            case SeriesDoughnutType.FloatingDoughnut3D:
                                control.Settings.RenderDevice = RenderDevice.OpenGL;
                                break;
                            case SeriesDoughnutType.Doughnut:
                            case SeriesDoughnutType.FloatingDoughnut:
                                control.Settings.RenderDevice = RenderDevice.GDI;
                                break;
                        }
                    }
                    break;
            }

            // Width and Height are nullable. When one is unset, the control keeps its current
            // value for that dimension.
            if (settings.Width != null)
            {
                control.Width = settings.Width.Value;
            }

            if (settings.Height != null)
            {
                control.Height = settings.Height.Value;
            }

            control.Visible = settings.Visible;

            // Jittering, render surface, shape rendering mode and text hint are copied onto
            // control.Settings, the same object whose RenderDevice was set above.
            ChartVisualEffectSettingsBridge.ApplySettings(settings.VisualEffectSettings, control.Settings);

            // A chart type outside both case groups below keeps the control's first existing
            // chart. Every listed type instead gets a fresh chart object, so properties already
            // set on the old chart do not carry over.
            NChart chart = control.Charts[0];

            switch (settings.ChartType)
            {
                case ChartType.Area:
                case ChartType.Bar:
                case ChartType.Column:
                case ChartType.Line:
                case ChartType.Point:
                case ChartType.StepLine:
                    chart = new NCartesianChart();
                    break;
                case ChartType.Doughnut:
                case ChartType.Pie:
                    chart = new NPieChart();
                    break;
            }

            // The chart fills whatever space remains after the header, spacer and legend panels,
            // with a 10-unit margin on each side.
            chart.Dock = DockStyle.Fill;
            chart.DockMargins = new NMarginsL(10, 10, 10, 10);

            // This 10 by 10 panel holds no content and is docked to the same side as the legend.
            NDockPanel headerLeftPanel = new NDockPanel();
            headerLeftPanel.Size = new NSizeL(10, 10);

            NLegend legend = new NLegend();
            // BoundsMode None together with UseAutomaticSize lets the legend take its size from
            // its content rather than from fixed bounds.
            legend.BoundsMode = Nevron.GraphicsCore.BoundsMode.None;
            headerLeftPanel.Dock = settings.LegendSettings.Dock;
            legend.Dock = settings.LegendSettings.Dock;
            legend.ContentAlignment = ContentAlignment.MiddleCenter;
            legend.UseAutomaticSize = true;
            // Linking the chart to this legend is what later lets the chart overload pass
            // chart.DisplayOnLegend to the legend bridge.
            chart.DisplayOnLegend = legend;

            // The label bridge builds the header label from HeaderSettings. The switch below only
            // sets docking and horizontal alignment, so any alignment value not listed keeps
            // whatever the label bridge produced.
            NLabel label = ChartLabelSettingsBridge.ApplySettings(settings.HeaderSettings);

            switch (settings.HeaderSettings.Alignment)
            {
                // Each alignment is split into a dock edge (Top or Bottom) and a middle-row
                // content alignment. Example: TopRight gives DockStyle.Top with
                // ContentAlignment.MiddleRight.
                case HeaderAlignment.BottomCenter:
                    label.Dock = DockStyle.Bottom;
                    label.ContentAlignment = ContentAlignment.MiddleCenter;
                    break;
                case HeaderAlignment.BottomLeft:
                    label.Dock = DockStyle.Bottom;
                    label.ContentAlignment = ContentAlignment.MiddleLeft;
                    break;
                case HeaderAlignment.BottomRight:
                    label.Dock = DockStyle.Bottom;
                    label.ContentAlignment = ContentAlignment.MiddleRight;
                    break;
                case HeaderAlignment.TopCenter:
                    label.Dock = DockStyle.Top;
                    label.ContentAlignment = ContentAlignment.MiddleCenter;
                    break;
                case HeaderAlignment.TopLeft:
                    label.Dock = DockStyle.Top;
                    label.ContentAlignment = ContentAlignment.MiddleLeft;
                    break;
                case HeaderAlignment.TopRight:
                    label.Dock = DockStyle.Top;
                    label.ContentAlignment = ContentAlignment.MiddleRight;
                    break;
            }

            // Clearing first removes any earlier panels, including the chart read from Charts[0].
            // The panels are then added in this order: spacer, header label, legend, chart.
            control.Panels.Clear();
            control.Panels.Add(headerLeftPanel);
            control.Panels.Add(label);

            System.Type type = settings.Grid.GetType();
            System.Reflection.PropertyInfo LicenseTypePropInfo = type.GetProperty("LicenseType", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            LicType gridLicenseType = (LicType)LicenseTypePropInfo.GetValue(settings.Grid, null);

            control.Panels.Add(legend);
            control.Panels.Add(chart);
        }

        /// <summary>
        /// This method converts <see cref="!:WebUI.Chart.ChartSettings"/> objects to their corresponding <see cref="!:Nevron.Chart.NChart"/> objects.
        /// </summary>
        /// <param name="settings">
        /// A <see cref="!:WebUI.Chart.ChartSettings"/> object to convert to its corresponding <see cref="!:Nevron.Chart.NChart"/> object.
        /// </param>
        /// <param name="chart">
        /// The target <see cref="!:Nevron.Chart.NChart"/> object to retrieve the <see cref="!:WebUI.Chart.ChartSettings"/> attributes from.
        /// </param>
        public static void ApplySettings(ChartSettings settings, NChart chart)
        {
            // Depth is only overwritten when the grid setting has a value; otherwise the chart
            // keeps its current depth, which the minimum check below still reads.
            if (settings.Depth != null) chart.Depth = settings.Depth.Value;

            // The flag is raised only for the listed series sub-types: cylinder columns and bars,
            // forward ribbon areas, and bordered or filled-bordered lines and step lines.
            bool stackedBar3D = false;
            switch (settings.ChartType)
            {
                case ChartType.Column:
                    if (settings.SeriesColumnSettings.Type == SeriesColumnType.Cylinder3D) stackedBar3D = true;
                    break;
                case ChartType.Bar:
                    if (settings.SeriesBarSettings.Type == SeriesBarType.Cylinder3D) stackedBar3D = true;
                    break;
                case ChartType.Area:
                    if (settings.SeriesAreaSettings.Type == SeriesAreaType.ForwardRibbon3D) stackedBar3D = true;
                    break;
                case ChartType.Line:
                    if (settings.SeriesLineSettings.Type == SeriesLineType.BorderedLine
                    || settings.SeriesLineSettings.Type == SeriesLineType.FilledBorderedLine) stackedBar3D = true;
                    break;
                case ChartType.StepLine:
                    if (settings.SeriesStepLineSettings.Type == SeriesStepLineType.BorderedStepLine
                    || settings.SeriesStepLineSettings.Type == SeriesStepLineType.FilledBorderedStepLine) stackedBar3D = true;
                    break;
            }
            // Flagged series get a depth of at least 40. Example: a configured depth of 25 becomes
            // 40, while a depth of 60 is left as is.
            if (stackedBar3D && chart.Depth < 40f) chart.Depth = 40f;

            // Bar charts use the HorizontalLeft predefined style, so their bars run horizontally.
            if (settings.ChartType == ChartType.Bar)
            {
                chart.PredefinedChartStyle = PredefinedChartStyle.HorizontalLeft;
            }

            // Auto maps to the engine's None. Fit and Stretch map to the values of the same name.
            // A value not listed leaves the chart's BoundsMode unchanged.
            switch (settings.BoundsMode)
            {
                case NorroRa.WebUI.WebGrid.Chart.BoundsMode.Auto:
                    chart.BoundsMode = Nevron.GraphicsCore.BoundsMode.None;
                    break;
                case NorroRa.WebUI.WebGrid.Chart.BoundsMode.Fit:
                    chart.BoundsMode = Nevron.GraphicsCore.BoundsMode.Fit;
                    break;
                case NorroRa.WebUI.WebGrid.Chart.BoundsMode.Stretch:
                    chart.BoundsMode = Nevron.GraphicsCore.BoundsMode.Stretch;
                    break;
                case NorroRa.WebUI.WebGrid.Chart.BoundsMode.Default:
                    // Default picks Stretch only for flat charts that are neither pie nor
                    // doughnut. Example: a flat Column chart gets Stretch, while any 3D chart or
                    // any Pie chart gets Fit.
                    if (!settings.Is3DChart()
                    && (settings.ChartType != ChartType.Doughnut)
                    && (settings.ChartType != ChartType.Pie))
                    {
                        chart.BoundsMode = Nevron.GraphicsCore.BoundsMode.Stretch;
                    }
                    else
                    {
                        chart.BoundsMode = Nevron.GraphicsCore.BoundsMode.Fit;
                    }
                    break;
            }

            // The light model bridge receives the whole settings object, not just a sub-setting.
            // The projection bridge also receives the chart type.
            ChartLightModelSettingsBridge.ApplySettings(settings, chart.LightModel);
            ChartLegendSettingsBridge.ApplySettings(settings.LegendSettings, chart.DisplayOnLegend);
            ChartProjectionSettingsBridge.ApplySettings(settings.ProjectionSettings, chart.Projection, settings.ChartType);
            NChartWall backWall;
            NChartWall leftWall;
            NChartWall floorWall;
            // Only Cartesian chart types get wall settings. Pie and Doughnut fall through with no
            // case here and leave their walls untouched.
            switch (settings.ChartType)
            {
                // For Bar, the Back settings go to the back wall, the Left settings go to the
                // floor wall, and the Floor settings go to the right wall. The left wall is not
                // touched.
                case ChartType.Bar:
                    backWall = chart.Wall(ChartWallType.Back);
                    floorWall = chart.Wall(ChartWallType.Floor);
                    NChartWall rightWall = chart.Wall(ChartWallType.Right);
                    ChartWallSettingsBridge.ApplySettings(settings.ChartWalls.Back, backWall);
                    ChartWallSettingsBridge.ApplySettings(settings.ChartWalls.Left, floorWall);
                    ChartWallSettingsBridge.ApplySettings(settings.ChartWalls.Floor, rightWall);
                    break;
                // For the other Cartesian types, each of the back, left and floor settings goes to
                // the wall of the same name.
                case ChartType.Area:
                case ChartType.Column:
                case ChartType.Line:
                case ChartType.Point:
                case ChartType.StepLine:
                    backWall = chart.Wall(ChartWallType.Back);
                    floorWall = chart.Wall(ChartWallType.Floor);
                    leftWall = chart.Wall(ChartWallType.Left);
                    ChartWallSettingsBridge.ApplySettings(settings.ChartWalls.Back, backWall);
                    ChartWallSettingsBridge.ApplySettings(settings.ChartWalls.Left, leftWall);
                    ChartWallSettingsBridge.ApplySettings(settings.ChartWalls.Floor, floorWall);
                    break;
            }
        }
    }
}
