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

        /// <summary>
        /// Shows the chart page the node names (its Name is the page's class name) in the right
        /// pane, created and loaded on first use and shown again as it was after that.
        /// </summary>
        internal void ShowDialog(TreeNode node)
        {
            foreach (UserControl loaded in this._loadedDialogs)
                loaded.Visible = false;

            UserControl dialog = this.GetDialogByName(node.Name);
            if (dialog != null)
            {
                dialog.Visible = true;
                return;
            }

            dialog = (UserControl)System.Activator.CreateInstance(this.GetType().Assembly.GetType("NorroRa.WebUI.WebGrid.Editor.Dialogs." + node.Name));
            dialog.Dock = DockStyle.Fill;
            // As on the Quick Start, a page is initialized before it is added (its feature pane
            // needs its object when it loads); it is then only shown, as its OnLoad would
            // initialize it a second time. Pages without OnInitialized load themselves.
            System.Reflection.MethodInfo initialized = dialog.GetType().GetMethod("OnInitialized");
            if (initialized != null)
                initialized.Invoke(dialog, new object[] { this });
            this._loadedDialogs.Add(dialog);
            this._splitContainer.Panel2.Controls.Add(dialog);
            dialog.GetType().GetMethod(initialized != null ? "OnShow" : "OnLoad")?.Invoke(dialog, null);
        }
    }
}
