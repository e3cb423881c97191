/*
 * Builds a Nevron lighting image filter from enabled settings and appends it to a fill style's
 * filters. Colors, shininess and surface scale are copied directly. The light source type enum is
 * mapped case by case, and blur type comes from the shared image filter bridge.
 */
using System.Drawing;
using NorroRa.WebUI.WebGrid.Chart;
using Nevron.GraphicsCore;
using LightSourceType = NorroRa.WebUI.WebGrid.Chart.LightSourceType;

namespace NorroRa.WebUI.WebGrid.ChartEngine {
    public class ChartLightingImageFilterSettingsBridge {
        public static void ApplySettings(ChartLightingImageFilterSettings settings, NFillStyle fillStyle) {
            // Null or disabled settings add nothing, and each enabled call appends one more
            // filter.
            if (settings != null && settings.Enabled) {
                NLightingImageFilter imageFilter = new NLightingImageFilter();
                // An unset bevel depth keeps the filter's default depth.
                if (settings.BevelDepth.HasValue) {
                    imageFilter.BevelDepth = new NLength(settings.BevelDepth.Value);
                }
                ChartImageFilterSettingsBridge.ApplySettings(settings, imageFilter);
                imageFilter.DiffuseColor = settings.DifuseColor;
                // An unlisted light source type keeps the filter's default.
                switch (settings.LightSourceType) {
                    case LightSourceType.Directional:
                        imageFilter.LightSourceType = Nevron.GraphicsCore.LightSourceType.Directional;
                        break;
                    case LightSourceType.Point:
                        imageFilter.LightSourceType = Nevron.GraphicsCore.LightSourceType.Point;
                        break;
                    default:
                        break;
                }
                // The light position is built from the three separate X, Y and Z settings as a new
                // 3D vector.
                imageFilter.Position = new NVector3DF(settings.Position.X, settings.Position.Y, settings.Position.Z);
                imageFilter.Shininess = settings.Shininess;
                imageFilter.SpecularColor = settings.SpecularColor;
                imageFilter.SurfaceScale = settings.SurfaceScale;
                fillStyle.ImageFiltersStyle.Filters.Add(imageFilter);
            }
        }
    }
}
