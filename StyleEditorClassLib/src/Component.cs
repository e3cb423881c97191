/*
 * Holds one component entry of a theme group (type, assembly, layout name, layout file and a
 * per-component ApplyBehaviors choice), with attributes that shape how a property grid shows and
 * edits it. Theme.Load fills it from a Component element's attributes, and Theme.GetXmlDocument
 * writes it back, leaving out empty strings and a NotSet ApplyBehaviors.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace StyleEditorClassLib
{
    /// <summary>
    /// Serializable so that Theme.Clone can copy it with the binary formatter along with the rest
    /// of the theme.
    /// </summary>
    [Serializable]
    [DefaultProperty("Type")]
    public class Component
    {

        private string _type;
        private string _assembly;
        private string _layoutName;
        private string _dataFile;
        private ApplyBehaviors _applyBehaviors;


        [Description("The type of the Intersoft WebUI.NET member component.")]
        [TypeConverter(typeof(AssemblyTypeConverter))]
        [ReadOnly(true)]
        public string Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        [ReadOnly(true)]
        [TypeConverter(typeof(AssemblyNameTypeConverter))]
        [Description("The assembly name.")]
        public string Assembly
        {

            get
            {
                return _assembly;
            }
            set
            {
                _assembly = value;
            }
        }

        [Description("The name of the layout.")]
        public string LayoutName
        {
            get
            {
                return _layoutName;
            }
            set
            {
                _layoutName = value;
            }
        }

        /// <summary>
        /// The editor opens an OpenFileDialog filtered to .isl files and seeded with the current
        /// value, and it returns the chosen name only when the dialog ends with OK.
        /// </summary>
        [Editor(typeof(ISLFileNameEditor), typeof(UITypeEditor))]
        [Description("The filename of the layout file.")]
        public string DataFile
        {
            get
            {
                return _dataFile;
            }
            set
            {
                _dataFile = value;
            }
        }


        /// <summary>
        /// Saved as the attribute text "true" or "false". NotSet writes no attribute, and on load a
        /// missing attribute or any other text reads back as NotSet.
        /// </summary>
        [Description("Indicates whether to apply behaviors to the component regardless of the global ApplyBehaviors settings.")]
        [DefaultValue(typeof(ApplyBehaviors), "NotSet")]
        public ApplyBehaviors ApplyBehaviors
        {
            get { return _applyBehaviors; }
            set { _applyBehaviors = value; }
        }

        /// <summary>
        /// Strings start empty rather than null, but Theme.Load assigns null to any of them whose
        /// attribute is absent from the file.
        /// </summary>
        public Component()
        {
            _type = "";
            _assembly = "";
            _layoutName = "";
            _dataFile = "";
        }

        public Component(string type, string assembly)
        {
            _type = type;
            _assembly = assembly;
            _layoutName = "";
            _dataFile = "";
        }

        public Component(string type, string assembly, string layoutName, string dataFile)
        {
            _type = type;
            _assembly = assembly;
            _layoutName = layoutName;
            _dataFile = dataFile;
        }
                
    }
}
