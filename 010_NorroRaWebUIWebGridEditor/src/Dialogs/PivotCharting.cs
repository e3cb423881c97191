namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class PivotCharting : UserControl
    {
        #region Fields

        private ISite _site;

        private WebGridDesigner _designer;

        private WebGrid _designControl;

        internal WebGrid _originalControl;

        internal List<UserControl> _loadedDialogs = new List<UserControl>();

        internal WebGridCustomEditorCollection _customEditors = new WebGridCustomEditorCollection();

        internal LinkLabel _currentLink;
        internal bool _changedInAdvancedSetting;
        #endregion        

        #region Constructors

        public PivotCharting()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Falls back to the design control when the designer's component is not a WebGrid, so the
        /// site stays null in that case.
        /// </summary>
        public PivotCharting(WebGrid designControl, WebGridDesigner designer)
        {
            this._designer = designer;
            this._designControl = designControl;
            // The cast throws if the designer's component is some other non-null type; only null
            // falls through to the fallback.
            this._originalControl = (WebGrid)designer.Component;

            if (this._originalControl != null)
            {
                this._site = this._originalControl.Site;
            }
            else
            {
                this._originalControl = designControl;
            }

            // Runs after the fields are set, since the Load handler reads them.
            this.InitializeComponent();
        }

        #endregion
    }
}
