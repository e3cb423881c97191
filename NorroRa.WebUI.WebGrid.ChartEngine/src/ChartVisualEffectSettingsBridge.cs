using System.Linq;
using Nevron.GraphicsCore;
using Nevron.Chart;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// This class exposes a method for converting <see cref="!:WebUI.ChartVisualEffectSettings"/> objects to <see cref="!:Nevron.Chart.NSettings"/> objects.
    /// </summary>
    public class ChartVisualEffectSettingsBridge
    {
        /// <summary>
        /// This method converts <see cref="!:WebUI.ChartVisualEffectSettings"/> objects to <see cref="!:Nevron.Chart.NSettings"/> objects.
        /// </summary>
        /// <param name="settings">
        /// A <see cref="!:WebUI.ChartVisualEffectSettings"/> object to convert to its corresponding <see cref="!:Nevron.Chart.NSettings"/> object.
        /// </param>
        /// <param name="visual">
        /// The target <see cref="!:Nevron.Chart.NSettings"/> object to retrieve the <see cref="!:WebUI.ChartVisualEffectSettings"/> attributes from.
        /// </param>
        public static void ApplySettings(ChartVisualEffectSettings settings, NSettings visual)
        {
            // All three jittering values are copied as given, with no range check.
            visual.EnableJittering = settings.EnableJittering;
            visual.JitteringDeviation = settings.JitteringDeviation;
            visual.JitteringSteps = settings.JitteringSteps;

            // Each enum is mapped one value at a time because the grid's and the component's enums
            // are separate types. A value not listed leaves the target unchanged.
            switch (settings.RenderSurface)
            {
                case WebUI.WebGrid.Chart.RenderSurface.ClippedRenderSurface:
                    visual.RenderSurface = Nevron.GraphicsCore.RenderSurface.ClippedRenderSurface;
                    break;
                case WebUI.WebGrid.Chart.RenderSurface.NonClippedRenderSurface:
                    visual.RenderSurface = Nevron.GraphicsCore.RenderSurface.NonClippedRenderSurface;
                    break;
            }
            switch (settings.ShapeRenderingMode)
            {
                // The grid's AntiAliasing name maps to the component's AntiAlias.
                case WebUI.WebGrid.Chart.ShapeRenderingMode.AntiAliasing:
                    visual.ShapeRenderingMode = Nevron.GraphicsCore.ShapeRenderingMode.AntiAlias;
                    break;
                case WebUI.WebGrid.Chart.ShapeRenderingMode.Default:
                    visual.ShapeRenderingMode = Nevron.GraphicsCore.ShapeRenderingMode.Default;
                    break;
                case WebUI.WebGrid.Chart.ShapeRenderingMode.HighQuality:
                    visual.ShapeRenderingMode = Nevron.GraphicsCore.ShapeRenderingMode.HighQuality;
                    break;
                case WebUI.WebGrid.Chart.ShapeRenderingMode.HighSpeed:
                    visual.ShapeRenderingMode = Nevron.GraphicsCore.ShapeRenderingMode.HighSpeed;
                    break;
                case WebUI.WebGrid.Chart.ShapeRenderingMode.None:
                    visual.ShapeRenderingMode = Nevron.GraphicsCore.ShapeRenderingMode.None;
                    break;
            }
            // The text hint is copied directly because both sides share the same type.
            visual.TextRenderingHint = settings.TextRenderingHint;
        }
    }
}
