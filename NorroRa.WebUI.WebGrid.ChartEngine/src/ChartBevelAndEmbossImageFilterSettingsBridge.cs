/*
 * Builds a Nevron bevel-and-emboss image filter from settings and appends it to a fill style's
 * filter list, but only when the settings exist and are enabled. The bevel type enum is mapped
 * case by case. Blur type is set through the shared image filter bridge. Optional lengths are set
 * only when they have values.
 */
using NorroRa.WebUI.WebGrid.Chart;
using Nevron.GraphicsCore;
using BevelType = NorroRa.WebUI.WebGrid.Chart.BevelType;

namespace NorroRa.WebUI.WebGrid.ChartEngine {
    public class ChartBevelAndEmbossImageFilterSettingsBridge {
        public static void ApplySettings(ChartBevelAndEmbossImageFilterSettings settings, NFillStyle fillStyle) {
            // Null or disabled settings add nothing. Each enabled call appends a new filter, so
            // calling twice on one fill style stacks two filters.
            if (settings != null && settings.Enabled) {
                NBevelAndEmbossImageFilter imageFilter = new NBevelAndEmbossImageFilter();
                imageFilter.Angle = settings.Angle;
                // An unlisted bevel type leaves the new filter's own default bevel type in place.
                switch (settings.BevelType) {
                    case BevelType.Australia:
                        imageFilter.BevelType = Nevron.GraphicsCore.BevelType.Australia;
                        break;
                    case BevelType.Chisel:
                        imageFilter.BevelType = Nevron.GraphicsCore.BevelType.Chisel;
                        break;
                    case BevelType.Diamond:
                        imageFilter.BevelType = Nevron.GraphicsCore.BevelType.Diamond;
                        break;
                    case BevelType.Dome:
                        imageFilter.BevelType = Nevron.GraphicsCore.BevelType.Dome;
                        break;
                    default:
                        break;
                }
                ChartImageFilterSettingsBridge.ApplySettings(settings, imageFilter);
                // Depth and Soften are nullable. When they are unset, the filter keeps its own
                // defaults instead of getting a zero length.
                if (settings.Depth.HasValue) {
                    imageFilter.Depth = new NLength(settings.Depth.Value);
                }
                imageFilter.LightColor = settings.LightColor;
                imageFilter.OriginalOpacity = settings.OriginalOpacity;
                imageFilter.ShadowColor = settings.ShadowColor;
                if (settings.Soften.HasValue) {
                    imageFilter.Soften = new NLength(settings.Soften.Value);
                }
                fillStyle.ImageFiltersStyle.Filters.Add(imageFilter);
            }
        }
    }
}
