using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    /// <summary>
    ///QuickStart
    /// </summary>
    public partial class QuickStart : UserControl
    {
        private ISite _site;
        private WebGridDesigner _designer;
        private WebGrid _designControl;
        internal WebGrid _originalControl;
        internal List<UserControl> _loadedDialogs = new List<UserControl>();
        internal LinkLabel _currentLink;
        internal WebGridCustomEditorCollection _customEditors = new WebGridCustomEditorCollection();
        internal bool _changedInAdvancedSetting;

        /// <summary>
        /// Initializes a new instance<br></br>
        /// <see cref="QuickStart"/> class.
        /// </summary>
        /// <param name="designControl">The design control.</param>
        /// <param name="designer">The designer.</param>
        public QuickStart(WebGrid designControl, WebGridDesigner designer)
        {
            _designer = designer;
            _designControl = designControl;
            // The designer's component is the grid on the page; when there is none, the working
            // copy stands in as the original so later reads never hit null.
            _originalControl = (WebGrid)_designer.Component;
            // _site stays null when there is no designer component, and that null is what gets
            // passed on to Helper.ShowDialog.
            if (_originalControl != null)
            {
                _site = _originalControl.Site;
            }
            else
                _originalControl = designControl;
            InitializeComponent();
            // This needs the working copy and the original both set, so it must run after the
            // fields above are assigned.
            InitializeWebGridVariables();
        }
        /// <summary>
        /// Gets the component site.
        /// </summary>
        /// <value>The component site.</value>
        public ISite ComponentSite
        {
            get { return _site; }
        }
        /// <summary>
        /// Gets the designer.
        /// </summary>
        /// <value>The designer.</value>
        public WebGridDesigner Designer
        {
            get { return _designer; }
        }
        /// <summary>
        /// Gets the original control.
        /// </summary>
        /// <value>The original control.</value>
        public WebGrid OriginalControl
        {
            get { return _originalControl; }
        }
        /// <summary>
        /// Gets the design control.
        /// </summary>
        /// <value>The design control.</value>
        public WebGrid DesignControl
        {
            get { return _designControl; }
        }

        /// <summary>
        /// Gets the dialog by name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        internal UserControl GetDialogByName(string name)
        {
            foreach (UserControl uc in _loadedDialogs)
            {
                if (uc.GetType().Name == name)
                    return uc;
            }
            return null;
        }
        /// <summary>
        /// Initializes the web grid variables.
        /// </summary>
        private void InitializeWebGridVariables()
        {
            // The custom editors and rows are copied from the original into the working copy
            // before any settings page opens, so the pages edit the copy.
            _designControl.CustomEditors.CopyFrom(_originalControl.CustomEditors);
            _customEditors.CopyFrom(_originalControl.CustomEditors);
            SynchronizeRows(_originalControl, _designControl);
            
            InitializeTextSettings(_designControl);
            // The table links are set only after the copy, so that they point at the working
            // copy's tables.
            InitializeParent(_designControl.RootTable);
        }
        /// <summary>
        /// Initializes the parent.
        /// </summary>
        /// <param name="table">The table.</param>
        private void InitializeParent(WebGridTable table)
        {
            if (table.Columns.Count > 0)
            {
                table.Columns.setTable(table);
                foreach (WebGridColumn wc in table.Columns)
                {
                    wc.setTable(table);
                }
            }
            if (table.GroupedColumns.Count > 0)
            {
                table.GroupedColumns.setTable(table);
                foreach (WebGridGroup wc in table.GroupedColumns)
                {
                    wc.setTable(table);
                }
            }
            if (table.FilteredColumns.Count > 0)
            {
                table.FilteredColumns.setTable(table);
                foreach (WebGridFilter wc in table.FilteredColumns)
                {
                    wc.setTable(table);
                }
            }
            if (table.SortedColumns.Count > 0)
            {
                table.SortedColumns.setTable(table);
                // SortedColumns is enumerated as WebGridGroup, the same item type as
                // GroupedColumns.
                foreach (WebGridGroup wc in table.SortedColumns)
                {
                    wc.setTable(table);
                }
            }
            if (table.FormatConditions.Count > 0)
            {
                table.FormatConditions.setTable(table);
                foreach (WebGridFormatCondition wc in table.FormatConditions)
                {
                    wc.setTable(table);
                }
            }
            if (table.ColumnSets.Count > 0)
            {
                table.ColumnSets.setTable(table);
                foreach (WebGridColumnSet wc in table.ColumnSets)
                {
                    wc.setTable(table);
                }
            }
            if (table.Layout == null)
                table.SetLayout(_designControl.LayoutSettings);
            // This recurses into every child table. Empty collections are skipped and do nothing.
            if (table.HasChildTable)
            {
                foreach (WebGridTable wc in table.ChildTables)
                {
                    InitializeParent(wc);
                }
            }
        }
        /// <summary>
        /// Initializes the text settings.
        /// </summary>
        /// <param name="grid">The grid.</param>
        private void InitializeTextSettings(WebGrid grid)
        {
            // The text items are given the grid and their owning collection so each item can reach
            // its settings.
            grid.LayoutSettings.TextSettings.setGrid(grid);
            grid.LayoutSettings.TextSettings.TextItems.setGrid(grid);
            if (grid.LayoutSettings.TextSettings.TextItems.Count > 0)
            {
                foreach (WebGridTextItem wti in grid.LayoutSettings.TextSettings.TextItems)
                {
                    wti.grid = grid;
                }
            }
        }
        /// <summary>
        /// Synchronizes the rows.
        /// </summary>
        /// <param name="srcGrid">The source grid.</param>
        /// <param name="destGrid">The dest grid.</param>
        private void SynchronizeRows(WebGrid srcGrid, WebGrid destGrid)
        {
            if (srcGrid.RootTable.Rows != null && srcGrid.RootTable.Rows.Count > 0)
            {
                destGrid.RootTable.Rows.CopyFrom(srcGrid.RootTable.Rows);
                int i = 0;
                foreach (WebGridRow wr in destGrid.RootTable.Rows)
                {
                    WebGridRow row = srcGrid.RootTable.Rows[i];
                    wr.Cells.CopyFrom(row.Cells);
                    i++;
                }
            }
        }

        /// <summary>
        /// Handles the LinkClicked event of the _navigationLinkClicked control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void _navigationLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel ll = (LinkLabel)sender;
            // Clicking the link of the page already shown does nothing.
            if (_currentLink != ll)
                Helper.ShowDialog(this, ll, _site, _designer);
        }
        /// <summary>
        /// Handles the Load event of the QuickStart control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void QuickStart_Load(object sender, EventArgs e)
        {
            // Detect editor location
            if (_designer.InitialDialog == WebGridDesigner.DialogType.QuickStart)
            {
                if (string.IsNullOrEmpty(_originalControl.DataSourceID))
                    Helper.ShowDialog(this, _linkDataSource, _site, _designer);
                else
                    Helper.ShowDialog(this, _linkPopularSettings, _site, _designer);
            }
            else if (_designer.InitialDialog == WebGridDesigner.DialogType.Style)
            {
                Helper.ShowDialog(this, _linkStyles, _site, _designer);
            }
            else if (_designer.InitialDialog == WebGridDesigner.DialogType.PivotChart)
            {
                Helper.ShowDialog(this, new LinkLabel { Tag = "PivotCharting" }, _site, _designer);
            }
        }
    }
}
