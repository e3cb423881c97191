/*
 * Models the pages of a project for property-grid editing. Page holds a file name, a theming mode
 * string, a theming flag, its controls and its extra stylesheets, and Pages is a list of pages
 * that can be searched by file name. ThemedControls is a free string, separate from the
 * EnableTheming flag, for which ThemedControlConverter offers "Partial". The attributes decide
 * what the grid shows: the control list is hidden, while the stylesheet list is shown and tied
 * back to its page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;


namespace StyleEditorClassLib
{
    /// <summary>
    /// A page in the project, with its theming mode, controls and extra stylesheets. Every
    /// constructor creates empty collections unless controls are supplied, so Controls and Stylesheets start non-null.
    /// </summary>
    [Serializable]
    [DefaultProperty("FileName")]
    public class Page
    {
        private string _fileName;
        /// <summary>
        /// This is an empty string in three constructors; the four-argument one stores whatever it
        /// is given, including null.
        /// </summary>
        private string _themedControls;
        private bool _enableTheming;
        private Controls _controls;
        private StyleSheets _stylesheets;

        public Page()
        {
            this._fileName = "";
            this._themedControls = "";
            this._enableTheming = false;
            this._controls = new Controls();
            this._stylesheets = new StyleSheets();
        }

        public Page(string fileName, bool enableTheming)
        {
            this._fileName = fileName;
            this._enableTheming = enableTheming;
            this._themedControls = "";
            this._controls = new Controls();
            this._stylesheets = new StyleSheets();
        }

        /// <summary>
        /// EnableTheming is false here, so a page built with only a theming mode string still has
        /// the flag off.
        /// </summary>
        public Page(string fileName, string themedControls)
        {
            this._fileName = fileName;
            this._themedControls = themedControls;
            this._enableTheming = false;
            this._controls = new Controls();
            this._stylesheets = new StyleSheets();
        }

        /// <summary>
        /// The controls argument is stored; an empty collection is used when it is null.
        /// </summary>
        public Page(string fileName, bool enableTheming, string themedControls, Controls controls)
        {
            this._fileName = fileName;
            this._themedControls = themedControls;
            this._enableTheming = enableTheming;
            this._controls = controls ?? new Controls();
            this._stylesheets = new StyleSheets();
        }
       
        [Description("The page filename.")]
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
       
        [TypeConverter(typeof(ThemedControlConverter))]
        [Description("Specifies whether all controls on the page should be themed. If this is set to \"Partial\", each control should be configured separately.")]
        public string ThemedControls
        {
            get { return _themedControls; }
            set { _themedControls = value; }
        }
       
        [Description("Specifies whether theming is enabled for this page.")]
        [DefaultValue(true)]
        public bool EnableTheming
        {
            get { return _enableTheming; }
            set { _enableTheming = value; }
        }
        
        [Description("The collection of controls within this page.")]
        [Browsable(false)]
        [DefaultValue(typeof(Controls))]
        public Controls Controls
        {
            get { return _controls; }
            set { _controls = value; }
        }

        [Description("The collection of custom css inclusion for this page")]
        [DefaultValue(typeof(StyleSheet))]
        [NotifyParentProperty(true)]
        public StyleSheets Stylesheets
        {
            get { return _stylesheets; }
            // The setter accepts null, so the non-null start that the constructors give holds only
            // until this is set.
            set { _stylesheets = value; }
        }
    }


    /// <summary>
    /// A plain List of pages kept in insertion order; the constructors only pass a capacity or
    /// initial items to List.
    /// </summary>
    [Serializable]
    public class Pages:List<Page>
    {
        public Pages()
        {
        }

        public Pages(int capacity) : base(capacity)
        {
        }

        public Pages(IEnumerable<Page> collection) : base(collection)
        {
        }

        /// <summary>
        /// First case-sensitive match on FileName, or null. Pages loaded without a FileName
        /// attribute have a null FileName and do not match a non-null name.
        /// </summary>
        public Page FindByFileName(string fileName)
        {
            foreach (Page s in this)
                if (string.Equals(s.FileName, fileName)) return s;
            return null;
        }
    }
}
