using System.Drawing;
using NorroRa.WebUI.WebGrid.Chart;
using Nevron.GraphicsCore;
using GlowType = NorroRa.WebUI.WebGrid.Chart.GlowType;

namespace NorroRa.WebUI.WebGrid.ChartEngine {
    /// <summary>
    /// Creates a Nevron glow image filter from enabled settings and appends it to a fill style's
    /// filter list. Blur type is set through the shared image filter bridge, and the glow type enum
    /// is mapped case by case.
    /// </summary>
    public class ChartGlowImageFilterSettingsBridge {
        public static void ApplySettings(ChartGlowImageFilterSettings settings, NFillStyle fillStyle) {
            // Null or disabled settings add nothing, and each enabled call appends one more
            // filter.
            if (settings != null && settings.Enabled) {
                NGlowImageFilter imageFilter = new NGlowImageFilter();
                ChartImageFilterSettingsBridge.ApplySettings(settings, imageFilter);
                imageFilter.Color = settings.Color;
                // An unset depth leaves the filter's default depth in place.
                if (settings.Depth.HasValue) {
                    imageFilter.Depth = new NLength(settings.Depth.Value);
                }
                // A glow type not listed here keeps the filter's default glow type.
                switch (settings.GlowType) {
                    case GlowType.BluePurpleGreyOrange:
                        imageFilter.GlowType = Nevron.GraphicsCore.GlowType.BluePurpleGreyOrange;
                        break;
                    case GlowType.RedOrangeGreyBlue:
                        imageFilter.GlowType = Nevron.GraphicsCore.GlowType.RedOrangeGreyBlue;
                        break;
                    default:
                        break;
                }
                imageFilter.OriginalOpacity = settings.OriginalOpacity;
                fillStyle.ImageFiltersStyle.Filters.Add(imageFilter);
            }
        }
    }
}
