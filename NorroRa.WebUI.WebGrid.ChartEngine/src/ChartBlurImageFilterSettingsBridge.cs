/*
 * Builds a Nevron blur image filter from enabled settings and appends it to a fill style's
 * filters. The per-side blur flags and the alpha-only flag are copied directly. Blur type comes
 * from the shared image filter bridge. An optional web Unit size is converted to a Nevron length
 * pair.
 */
using System;
using System.Drawing;
using NorroRa.WebUI.WebGrid.Chart;
using Nevron.GraphicsCore;

namespace NorroRa.WebUI.WebGrid.ChartEngine {
    public class ChartBlurImageFilterSettingsBridge {
        public static void ApplySettings(ChartBlurImageFilterSettings settings, NFillStyle fillStyle) {
            if (settings != null && settings.Enabled) {
                NBlurImageFilter imageFilter = new NBlurImageFilter();
                imageFilter.AlphaChannelOnly = settings.AlphaChannelOnly;
                imageFilter.BlurBottom = settings.BlurBottom;
                imageFilter.BlurLeft = settings.BlurLeft;
                imageFilter.BlurRight = settings.BlurRight;
                imageFilter.BlurTop = settings.BlurTop;
                ChartImageFilterSettingsBridge.ApplySettings(settings, imageFilter);
                // The size is assigned only if at least one dimension is given; otherwise the
                // filter keeps its default size.
                if (settings.Size.Height.HasValue || settings.Size.Width.HasValue) {
                    // Percentage units become parent-relative lengths, and every other unit type
                    // is taken as its raw number in pixels. For example, Height 50% gives 50
                    // percent of the parent, and Height 3em gives 3 pixels.
                    NLength height = settings.Size.Height.HasValue
                        ? (settings.Size.Height.Value.Type == System.Web.UI.WebControls.UnitType.Percentage
                            ? new NLength((float)settings.Size.Height.Value.Value, NRelativeUnit.ParentPercentage)
                            : new NLength((float)settings.Size.Height.Value.Value, NGraphicsUnit.Pixel))
                        : new NLength(0f, NGraphicsUnit.Pixel);
                    NLength width = settings.Size.Width.HasValue
                        ? (settings.Size.Width.Value.Type == System.Web.UI.WebControls.UnitType.Percentage
                            ? new NLength((float)settings.Size.Width.Value.Value, NRelativeUnit.ParentPercentage)
                            : new NLength((float)settings.Size.Width.Value.Value, NGraphicsUnit.Pixel))
                        : new NLength(0f, NGraphicsUnit.Pixel);
                    imageFilter.Size = new NSizeL(width, height);
                }
                fillStyle.ImageFiltersStyle.Filters.Add(imageFilter);
            }
        }
    }
}
