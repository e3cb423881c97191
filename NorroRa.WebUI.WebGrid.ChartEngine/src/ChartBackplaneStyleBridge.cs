/*
 * Copies a web-grid chart backplane description onto a Nevron backplane style: edge percent, fill,
 * optional inflate sizes, shadow, shape and standard frame. Fill, shadow and frame are handed to
 * their own bridge classes, each with the matching part of the settings and of the target, and the
 * backplane is hidden at the end.
 */
using System.Web.UI.WebControls;
using NorroRa.WebUI.WebGrid.Chart;
using Nevron.GraphicsCore;
using Nevron.UI.WebForm.Controls;
using BackplaneShape = NorroRa.WebUI.WebGrid.Chart.BackplaneShape;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// Provides the Nevron engine to apply the properties from the ChartBackplaneStyle class.
    /// </summary>
    public class ChartBackplaneStyleBridge : WebUIBaseClass
    {
        #region ApplySettings(ChartBackplaneStyle settings, NBackplaneStyle backplaneStyle)
        /// <summary>
        /// Applies the NorroRa.WebUI.WebGrid.Chart.ChartBackplaneStyle settings to the given Nevron.GraphicsCore.NBackplaneStyle.
        /// </summary>
        /// <param name="settings">The NorroRa.WebUI.WebGrid.Chart.ChartBackplaneStyle that hold the settings.</param>
        /// <param name="backplaneStyle">The Nevron.GraphicsCore.NBackplaneStyle.</param>
        public static void ApplySettings(ChartBackplaneStyle settings, NBackplaneStyle backplaneStyle)
        {
            backplaneStyle.EdgePercent = settings.EdgePercent;

            // The fill bridge finds the target's FillStyle property by name and replaces it with a
            // new fill object; for color, gradient and hatch fills it does this only when their
            // bridge returns true, so an empty color keeps the current fill.
            ChartFillStyleBridge.ApplySettings(settings.FillStyle, backplaneStyle);

            // When both inflate sides are null, the existing Inflate stays as it is; once either
            // side is set, the missing side becomes zero pixels.
            if (settings.Inflate.Height != null || settings.Inflate.Width != null)
            {
                NLength heightInflate;
                NLength widthInflate;

                if (settings.Inflate.Height != null)
                {
                    // A percentage unit becomes a length relative to the parent, and any other
                    // unit type becomes pixels with the same number, e.g. Height 10% gives 10
                    // parent-percent and Height 10pt gives 10 pixels.
                    if (settings.Inflate.Height.Value.Type == UnitType.Percentage)
                        heightInflate = new NLength((float)settings.Inflate.Height.Value.Value, NRelativeUnit.ParentPercentage);
                    else
                        heightInflate = new NLength((float)settings.Inflate.Height.Value.Value, NGraphicsUnit.Pixel);
                }
                else
                    heightInflate = new NLength(0, NGraphicsUnit.Pixel);

                if (settings.Inflate.Width != null)
                {
                    if (settings.Inflate.Width.Value.Type == UnitType.Percentage)
                        widthInflate = new NLength((float)settings.Inflate.Width.Value.Value, NRelativeUnit.ParentPercentage);
                    else
                        widthInflate = new NLength((float)settings.Inflate.Width.Value.Value, NGraphicsUnit.Pixel);
                }
                else
                    widthInflate = new NLength(0, NGraphicsUnit.Pixel);

                // NSizeL takes the width first and the height second.
                backplaneStyle.Inflate = new NSizeL(widthInflate, heightInflate);
            }
            

            ChartShadowStyleBridge.ApplySettings(settings.ShadowStyle, backplaneStyle.ShadowStyle);

            // Shape values not listed here leave the backplane's current Shape unchanged.
            switch (settings.Shape)
            {
                case BackplaneShape.BottomEdge:
                    backplaneStyle.Shape = Nevron.GraphicsCore.BackplaneShape.BottomEdge;
                    break;
                case BackplaneShape.Frame:
                    backplaneStyle.Shape = Nevron.GraphicsCore.BackplaneShape.Frame;
                    break;
                case BackplaneShape.InteriorPlusWalls:
                    backplaneStyle.Shape = Nevron.GraphicsCore.BackplaneShape.InteriorPlusWalls;
                    break;
                case BackplaneShape.LeftEdge:
                    backplaneStyle.Shape = Nevron.GraphicsCore.BackplaneShape.LeftEdge;
                    break;
                case BackplaneShape.TwoWalls:
                    backplaneStyle.Shape = Nevron.GraphicsCore.BackplaneShape.TwoWalls;
                    break;
            }

            ChartStandardFrameStyleBridge.ApplySettings(settings.StandardFrameStyle, backplaneStyle.StandardFrameStyle);
            // Visible is set to false as the last step whatever the settings hold, so the
            // backplane is hidden after every call.
            backplaneStyle.Visible = false;
        }
        #endregion
    }
}
