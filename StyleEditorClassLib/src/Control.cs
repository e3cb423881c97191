/*
 * Holds the settings for one control on a page: its id, theming flag, full type name, layout name
 * and layout data file. The attributes shape property-grid editing: Type gets a drop-down of
 * installed component types from AssemblyTypeConverter, and DataFile uses its own file-name
 * editor. Utilities.GetControlsInFile builds instances with the four-argument constructor.
 */
using System;
using System.ComponentModel;

namespace StyleEditorClassLib
{
    [Serializable]
    [DefaultProperty("ID")]
    public class Control
    {
        /// <summary>
        /// Every field starts as an empty string or false, so a property is null only when null is
        /// passed to a constructor or setter.
        /// </summary>
        private string _id = "";
        private bool _enableTheming = false;
        private string _type = "";
        private string _layoutName = "";
        private string _dataFile = "";

        public Control()
        {
        }

        public Control(string id)
        {
            this._id = id;
        }

        public Control(string id, bool enableTheming)
        {
            this._id = id;
            this._enableTheming = enableTheming;
        }

        /// <summary>
        /// EnableTheming stays false here, so controls found by scanning page markup start with
        /// theming off.
        /// </summary>
        public Control(string id, string type, string layoutName, string dataFile)
        {
            this._id = id;
            this._type = type;
            this._layoutName = layoutName;
            this._dataFile = dataFile;
        }

        [Description("The ID of the control.")]
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
       
        [Description("Specifies whether theming is enabled for this control.")]
        [DefaultValue(true)]
        public bool EnableTheming
        {
            get { return _enableTheming; }
            set { _enableTheming = value; }
        }

        [TypeConverter(typeof(AssemblyTypeConverter))]
        [Description("The type name of this control.")]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
       
        [Description("The name of the layout.")]
        public string LayoutName
        {
            get { return _layoutName; }
            set { _layoutName = value; }
        }

        [Editor(typeof(ISLFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("The filename of the layout file.")]
        public string DataFile
        {
            get { return _dataFile; }
            set { _dataFile = value; }
        }
    }
}
