using System;
using System.ComponentModel;
using NorroRa.WebUI.WebGrid.Chart;
using Nevron.GraphicsCore;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// Provides the Nevron engine to apply the properties from the ChartFillStyle class.
    /// </summary>
    public class ChartFillStyleBridge : WebUIBaseClass
    {
        #region ApplySettings(ChartFillStyle settings, object obj)
        /// <summary>
        /// Applies the NorroRa.WebUI.WebGrid.Chart.ChartFillStyle settings to the given System.Object.
        /// </summary>
        /// <param name="settings">The NorroRa.WebUI.WebGrid.Chart.ChartFillStyle that hold the settings.</param>
        /// <param name="obj">The System.Object.</param>
        public static void ApplySettings(ChartFillStyle settings, object obj)
        {
            // Uses the default property name "FillStyle", which suits targets whose fill is
            // exposed under that name.
            ApplySettings(settings, obj, "FillStyle");
        }

        /// <summary>
        /// Applies the NorroRa.WebUI.WebGrid.Chart.ChartFillStyle settings to the given System.Object.
        /// </summary>
        /// <param name="settings">The NorroRa.WebUI.WebGrid.Chart.ChartFillStyle that hold the settings.</param>
        /// <param name="obj">The System.Object.</param>
        /// <param name="propertyName">The Name of the property that represent the FillStyle.</param>
        public static void ApplySettings(ChartFillStyle settings, object obj, string propertyName)
        {
            if (settings == null)
                throw new ArgumentNullException("settings");

            if (obj == null)
                throw new ArgumentNullException("obj");

            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            // Find is case-insensitive. If the target has no property with this name, property is
            // null, and any SetValue below throws.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);
            PropertyDescriptor property = properties.Find(propertyName, true);
            bool result = false;

            // The color, gradient and hatch fills are only assigned when their bridge reports
            // success, so a failed apply keeps the target's existing fill.
            switch (settings.ChartFillType)
            {
                case ChartFillType.ColorFill:
                    NColorFillStyle colorFillStyle = new NColorFillStyle();
                    result = ChartColorFillStyleBridge.ApplySettings(settings.ColorFillStyle, colorFillStyle);

                    if (result)
                        property.SetValue(obj, colorFillStyle);

                    break;
                case ChartFillType.GradientFill:
                    NGradientFillStyle gradientFillStyle = new NGradientFillStyle();
                    result = ChartGradientFillStyleBridge.ApplySettings(settings.GradientFillStyle, gradientFillStyle);

                    if (result) property.SetValue(obj, gradientFillStyle);
                    break;
                case ChartFillType.HatchFill:
                    NHatchFillStyle hatchFillStyle = new NHatchFillStyle();
                    result = ChartHatchFillStyleBridge.ApplySettings(settings.HatchFillStyle, hatchFillStyle);

                    if (result)
                        property.SetValue(obj, hatchFillStyle);

                    break;
                case ChartFillType.ImageFill:
                    // An image fill is always assigned. Its URL is resolved to a server path
                    // through the chart control, which requires a request context.
                    NImageFillStyle imageFillStyle = new NImageFillStyle(ChartEngine.ChartControl.MapPath(settings.ImageFillStyle.ImageUrl));
                    ChartImageFillStyleBridge.ApplySettings(settings.ImageFillStyle, imageFillStyle);
                    property.SetValue(obj, imageFillStyle);
                    break;
            }
        }
        #endregion
    }
}
