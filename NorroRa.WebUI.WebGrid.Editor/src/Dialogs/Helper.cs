/*
 * Small data holders for the editor dialogs. ValueChangedEventArgs carries the object written to
 * and the value that FeatureItem passes to its ValueChanged handlers. ImageOption holds the name,
 * image and description strings of one choice, which FeatureGroup hands to the radio selector when
 * an item supports images.
 */
using System;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    public class ValueChangedEventArgs : EventArgs
    {
		#region Members
        object _object;
        object _value;
		#endregion //Members

		#region Properties

        public object Object
        {
            get { return _object; }
            set { _object = value; }
        }

        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

		#endregion //Properties

		#region Constructors

        /// <summary>
        /// Object is the instance that received the value, which is the nested object for dotted
        /// property names.
        /// </summary>
        public ValueChangedEventArgs(object obj, object value)
        {
            _object = obj;
            _value = value;
        }

		#endregion //Constructors

	}

    /// <summary>
    /// All three members are plain strings with no validation.
    /// </summary>
    public class ImageOption
    {
		#region Members
        string _optionName;
        string _image;
        string _description;
		#endregion //Members

		#region Properties

        public string OptionName
        {
            get { return _optionName; }
            set { _optionName = value; }
        }

        public string Image
        {
            get { return _image; }
            set { _image = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

		#endregion //Properties


	}
}
