using System;
using System.Linq;
using System.ComponentModel;
using Nevron.GraphicsCore;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
    /// <summary>
    /// This class exposes methods for converting <see cref="!:WebUI.ChartMarginValue"/> objects to <see cref="!:Nevron.GraphicsCore.NMarginsL"/> objects.
    /// </summary>
    public class ChartMarginValueBridge : WebUIBaseClass
    {
        /// <summary>
        /// This method converts <see cref="!:WebUI.ChartMarginValue"/> objects to <see cref="!:Nevron.GraphicsCore.NMarginsL"/> objects.
        /// </summary>
        /// <param name="settings">
        /// A <see cref="!:WebUI.ChartMarginValue"/> object exposing public properties for a given <see cref="!:Nevron.GraphicsCore.NMarginsL"/> object.
        /// </param>
        /// <param name="obj">
        /// The target <see cref="!:Nevron.GraphicsCore.NMarginsL"/> object to retrieve <see cref="!:WebUI.ChartMarginValue"/> properties from.
        /// </param>
        public static void ApplySettings(ChartMarginValue settings, object obj)
        {
            // This overload writes to the property named CellMargins on obj.
            ApplySettings(settings, obj, "CellMargins");
        }
        /// <summary>
        /// This method converts <see cref="!:WebUI.ChartMarginValue"/> objects to <see cref="!:Nevron.GraphicsCore.NMarginsL"/> objects.
        /// </summary>
        /// <param name="settings">
        /// A <see cref="!:WebUI.ChartMarginValue"/> object exposing public properties for a given <see cref="!:Nevron.GraphicsCore.NMarginsL"/> object.
        /// </param>
        /// <param name="obj">
        /// The target <see cref="!:Nevron.GraphicsCore.NMarginsL"/> object to retrieve <see cref="!:WebUI.ChartMarginValue"/> properties from.
        /// </param>
        /// <param name="propertyName">
        /// The name of the property to be used.
        /// </param>
        public static void ApplySettings(ChartMarginValue settings, object obj, string propertyName)
        {
            if (settings == null) throw new ArgumentNullException("settings");
            if (obj == null) throw new ArgumentNullException("obj");
            if (propertyName == null) throw new ArgumentNullException("propertyName");

            // The property is looked up by name, ignoring case. It must exist on obj, because Find
            // returns null when no property matches.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);
            PropertyDescriptor descriptor = properties.Find(propertyName, true);

            // A new margins value replaces the old one. The existing margins are never edited in
            // place.
            NMarginsL value = new NMarginsL();

            if (settings.Bottom != null) value.Bottom = new NLength(settings.Bottom.Value);
            if (settings.Left != null) value.Left = new NLength(settings.Left.Value);
            if (settings.Right != null) value.Right = new NLength(settings.Right.Value);
            if (settings.Top != null) value.Top = new NLength(settings.Top.Value);

            // The value is written only when all four sides are set. With Top, Left and Right at 5
            // and Bottom null, the target keeps its old margins.
            if (settings.Bottom != null
            && settings.Left != null
            && settings.Right != null
            && settings.Top != null)
            {
                descriptor.SetValue(obj, value);
            }
        }
    }
}
