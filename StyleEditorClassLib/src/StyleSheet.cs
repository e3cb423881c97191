using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

namespace StyleEditorClassLib
{
    /// <summary>
    /// Represents a style sheet.
    /// </summary>
    [Serializable()]
    [DefaultProperty("FileName")]
    public class StyleSheet
    {
        /// <summary>
        /// Private members.
        /// </summary>
        private string _path;

        /// <summary>
        /// The filename of the page.
        /// </summary>
        [Description("The page filename.")]
        [NotifyParentProperty(true)]
        public string Path
        {
            // Stored exactly as given, with no check that the path is well-formed or that the file
            // exists.
            get { return _path; }
            set { _path = value; }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public StyleSheet()
        {
            // Starts empty rather than null so the property grid shows a blank value and the path
            // can be read without a null check.
            _path = "";
        }

        /// <summary>
        /// Alternate constructor.
        /// </summary>
        /// <param name="path"></param>
        public StyleSheet(string path)
        {
            _path = path;
        }
    }
}
