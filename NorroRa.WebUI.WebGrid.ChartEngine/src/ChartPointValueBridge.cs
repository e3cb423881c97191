using System;
using System.Linq;
using System.ComponentModel;
using Nevron.GraphicsCore;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// This class exposes methods for converting <see cref="!:WebUI.ChartPointValue"/> objects to <see cref="!:Nevron.GraphicsCore.NPointL"/> objects.
    /// </summary>
    public class ChartPointValueBridge : WebUIBaseClass
    {
        /// <summary>
        /// This method converts <see cref="!:WebUI.ChartPointValue"/> objects to <see cref="!:Nevron.GraphicsCore.NPointL"/> objects.
        /// </summary>
        /// <param name="settings">
        /// A <see cref="!:WebUI.ChartPointValue"/> object exposing public properties for a given <see cref="!:Nevron.GraphicsCore.NPointL"/> object.
        /// </param>
        /// <param name="obj">
        /// The target <see cref="!:Nevron.GraphicsCore.NPointL"/> object to retrieve <see cref="!:WebUI.ChartPointValue"/> attributes from.
        /// </param>
        public static void ApplySettings(ChartPointValue settings, object obj)
        {
            // This overload writes to the property named Offset on obj.
            ApplySettings(settings, obj, "Offset");
        }
        /// <summary>
        /// This method converts <see cref="!:WebUI.ChartPointValue"/> objects to <see cref="!:Nevron.GraphicsCore.NPointL"/> objects.
        /// </summary>
        /// <param name="settings">
        /// A <see cref="!:WebUI.ChartPointValue"/> object exposing public properties for a given <see cref="!:Nevron.GraphicsCore.NPointL"/> object.
        /// </param>
        /// <param name="obj">
        /// The target <see cref="!:Nevron.GraphicsCore.NPointL"/> object to retrieve <see cref="!:WebUI.ChartPointValue"/> attributes from.
        /// </param>
        /// <param name="propertyName">
        /// The name of the property to be used.
        /// </param>
        public static void ApplySettings(ChartPointValue settings, object obj, string propertyName)
        {
            if (settings == null) throw new ArgumentNullException("settings");
            if (obj == null) throw new ArgumentNullException("obj");
            if (propertyName == null) throw new ArgumentNullException("propertyName");

            // The property is looked up by name, ignoring case, and must exist on obj.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);
            PropertyDescriptor descriptor = properties.Find(propertyName, true);

            NPointL value = new NPointL();
            if (settings.X != null) value.X = new NLength(settings.X.Value);
            if (settings.Y != null) value.Y = new NLength(settings.Y.Value);

            // Both coordinates are needed. X = 3 with Y null leaves the target's point unchanged.
            if (settings.X != null
            && settings.Y != null)
            {
                descriptor.SetValue(obj, value);
            }
        }
    }
}
