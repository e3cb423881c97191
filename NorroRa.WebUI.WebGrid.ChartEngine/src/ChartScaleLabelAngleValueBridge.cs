using System;
using System.Linq;
using System.ComponentModel;
using Nevron.GraphicsCore;
using Nevron.Chart;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// This class exposes methods for converting <see cref="!:WebUI.ChartScaleLabelAngleValue"/> objects to <see cref="!:Nevron.GraphicsCore.NScaleLabelAngle"/> objects.
    /// </summary>
    public class ChartScaleLabelAngleValueBridge : WebUIBaseClass
    {
        /// <summary>
        /// This method converts <see cref="!:WebUI.ChartScaleLabelAngleValue"/> objects to <see cref="!:Nevron.GraphicsCore.NScaleLabelAngle"/> objects.
        /// </summary>
        /// <param name="settings">
        /// A <see cref="!:WebUI.ChartScaleLabelAngleValue"/> object exposing public properties for a given <see cref="!:Nevron.GraphicsCore.NScaleLabelAngle"/> object.
        /// </param>
        /// <param name="obj">
        /// The target <see cref="!:Nevron.GraphicsCore.NScaleLabelAngle"/> object to retrieve <see cref="!:WebUI.ChartScaleLabelAngleValue"/> properties from.
        /// </param>
        public static void ApplySettings(ChartScaleLabelAngleValue settings, object obj)
        {
            // This overload writes to the property named Angle on obj.
            ApplySettings(settings, obj, "Angle");
        }
        /// <summary>
        /// This method converts <see cref="!:WebUI.ChartScaleLabelAngleValue"/> objects to <see cref="!:Nevron.GraphicsCore.NScaleLabelAngle"/> objects.
        /// </summary>
        /// <param name="settings">
        /// A <see cref="!:WebUI.ChartScaleLabelAngleValue"/> object exposing public properties for a given <see cref="!:Nevron.GraphicsCore.NScaleLabelAngle"/> object.
        /// </param>
        /// <param name="obj">
        /// The target <see cref="!:Nevron.GraphicsCore.NScaleLabelAngle"/> object to retrieve <see cref="!:WebUI.ChartScaleLabelAngleValue"/> properties from.
        /// </param>
        /// <param name="propertyName">
        /// The name of the property to be used.
        /// </param>
        public static void ApplySettings(ChartScaleLabelAngleValue settings, object obj, string propertyName)
        {
            if (settings == null) throw new ArgumentNullException("settings");
            if (obj == null) throw new ArgumentNullException("obj");
            if (propertyName == null) throw new ArgumentNullException("propertyName");

            // The property is looked up by name, ignoring case, and must exist on obj.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);
            PropertyDescriptor descriptor = properties.Find(propertyName, true);

            NScaleLabelAngle value = new NScaleLabelAngle();

            // CustomAngle is copied whatever the mode is.
            value.CustomAngle = settings.CustomAngle;
            // ConstantAngle maps to the component's Scale mode and CustomAngle maps to View. An
            // unlisted mode keeps the default of the new NScaleLabelAngle.
            switch (settings.LabelAngleMode)
            {
                case WebUI.WebGrid.Chart.ScaleLabelAngleMode.ConstantAngle:
                    value.LabelAngleMode = Nevron.Chart.ScaleLabelAngleMode.Scale;
                    break;
                case WebUI.WebGrid.Chart.ScaleLabelAngleMode.CustomAngle:
                    value.LabelAngleMode = Nevron.Chart.ScaleLabelAngleMode.View;
                    break;
            }
            // Unlike the margin and point bridges, this always writes a value.
            descriptor.SetValue(obj, value);
        }
    }
}
