/*
 * Maps the shared blur type setting onto any Nevron convolution image filter. The specific filter
 * bridges call it for blur type.
 */
using NorroRa.WebUI.WebGrid.Chart;
using Nevron.GraphicsCore;
using BlurType = NorroRa.WebUI.WebGrid.Chart.BlurType;

namespace NorroRa.WebUI.WebGrid.ChartEngine {
    public class ChartImageFilterSettingsBridge {
        /// <summary>
        /// Settings must not be null, because Enabled is read without a check. The calling bridges
        /// test for null before they get here.
        /// </summary>
        public static void ApplySettings(ChartImageFilterSettings settings, NConvolutionImageFilter imageFilter) {
            if (settings.Enabled) {
                // Only the enabled case is mapped. A disabled setting, or a blur type not listed
                // here, leaves the filter's blur type as it was.
                switch (settings.BlurType) {
                    case BlurType.Gaussian:
                        imageFilter.BlurType = Nevron.GraphicsCore.BlurType.Gaussian;
                        break;
                    case BlurType.Normal:
                        imageFilter.BlurType = Nevron.GraphicsCore.BlurType.Normal;
                        break;
                    case BlurType.Prewitt:
                        imageFilter.BlurType = Nevron.GraphicsCore.BlurType.Prewitt;
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
