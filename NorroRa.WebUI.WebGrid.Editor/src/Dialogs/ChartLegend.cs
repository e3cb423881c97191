/*
 * Edits a chart's legend settings at design time. OnLoad anchors the page, then OnInitialized
 * finds the design-time grid through Helper and points the feature pane at its legend settings,
 * then OnShow copies the stored values into the pane. OnInitialized has to run before OnShow or
 * the link handler, since both read what it sets up. The link handler can later swap the pane for
 * a property grid over the same object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    public class ChartLegend : UserControl
    {
        internal WebGrid _originalControl;
        internal LinkLabel _currentLink;

        private WebGrid _control;
        private bool _isLoading;
        private System.ComponentModel.IContainer components;
        private Panel _mainPanel;
        private Panel _contentPanel;
        private FeaturePane _featurePane;
        private LinkLabel _seeAllLink;
        private bool _viewDesigner = true;

        #region Init

        public ChartLegend()
        {
            InitializeComponent();
            // Hidden at construction, so the full property list stays unreachable unless something
            // later makes the link visible.
            this._seeAllLink.Visible = false;
        }

        public void OnInitialized(UserControl rootForm)
        {
            _control = Helper.GetDesignControl(rootForm);
            // The pane edits the legend settings object in place; the layout items reach nested
            // values through dotted paths starting at this object.
            _featurePane._object = _control.ChartSettings.LegendSettings;
        }

        public void OnLoad()
        {
            this.Anchor =  AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The page passes itself as the root for the lookup, and this call runs before OnShow
            // so the pane has an object to read from.
            OnInitialized(this);
            OnShow();
        }

        public void OnShow()
        {
            _isLoading = true;

            // _viewDesigner starts true and nothing in this class changes it, so every call
            // reflects the pane.
            if (_viewDesigner)
            {
                _featurePane.ReflectValues();
            }


            _isLoading = false;
        }
        #endregion

        #region Events

        /// <summary>
        /// Replaces the pane with an alphabetical property grid over the same legend settings;
        /// nothing here switches back.
        /// </summary>
        private void _seeAllLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PropertyGrid propertyGrid = new PropertyGrid();
            propertyGrid.Dock = DockStyle.Fill;
            // _control is set only by OnInitialized; if the link is clicked before that, this
            // access throws NullReferenceException.
            propertyGrid.SelectedObject = _control.ChartSettings.LegendSettings;
            propertyGrid.PropertySort = PropertySort.Alphabetical;

            // Hiding keeps the feature pane and its bindings intact underneath the property grid.
            _contentPanel.Visible = false;
            _seeAllLink.Visible = false;
            _mainPanel.Controls.Add(propertyGrid);
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here only the base disposal does
            // any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Feature legendFeature = new Feature();
            FeatureItem modeItem = new FeatureItem();
            FeatureItem dockItem = new FeatureItem();
            Feature layoutFeature = new Feature();
            FeatureItem expandModeItem = new FeatureItem();
            FeatureItem colCountItem = new FeatureItem();
            FeatureItem rowCountItem = new FeatureItem();
            this._mainPanel = new Panel();
            this._contentPanel = new Panel();
            this._featurePane = new FeaturePane();
            this._seeAllLink = new LinkLabel();
            this._mainPanel.SuspendLayout();
            this._contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._contentPanel);
            this._mainPanel.Controls.Add(this._seeAllLink);
            this._mainPanel.Dock = DockStyle.Fill;
            this._mainPanel.Location = new Point(0, 0);
            this._mainPanel.Name = "_mainPanel";
            this._mainPanel.Size = new Size(530, 400);
            this._mainPanel.TabIndex = 5;
            // 
            // _contentPanel
            // 
            this._contentPanel.AutoScroll = true;
            this._contentPanel.Controls.Add(this._featurePane);
            this._contentPanel.Dock = DockStyle.Fill;
            this._contentPanel.Location = new Point(0, 0);
            this._contentPanel.Name = "_contentPanel";
            this._contentPanel.Size = new Size(530, 381);
            this._contentPanel.TabIndex = 6;
            // 
            // _featurePane
            // 
            this._featurePane.Dock = DockStyle.Top;
            legendFeature.ContentHeight = 100;
            legendFeature.HeaderText = "Legend";
            modeItem.Description = "Legend Mode";
            modeItem.FlowDirection = FlowDirection.LeftToRight;
            modeItem.Hints = null;
            modeItem.InputType = InputType.Radio;
            modeItem.IsTriState = false;
            modeItem.Object = null;
            modeItem.PropertyName = "Mode";
            modeItem.RadioSelectorHeight = 0;
            modeItem.SupportImages = false;
            modeItem.TextboxWidth = 0;
            dockItem.Description = "Docking";
            dockItem.FlowDirection = FlowDirection.LeftToRight;
            dockItem.Hints = null;
            dockItem.InputType = InputType.Radio;
            dockItem.IsTriState = false;
            dockItem.Object = null;
            dockItem.PropertyName = "Dock";
            dockItem.RadioSelectorHeight = 0;
            dockItem.SupportImages = false;
            dockItem.TextboxWidth = 0;
            legendFeature.Items.Add(modeItem);
            legendFeature.Items.Add(dockItem);
            legendFeature.UseTwoColumnsLayout = false;
            layoutFeature.ContentHeight = 120;
            layoutFeature.HeaderText = "Layout";
            expandModeItem.Description = "Expand Mode";
            expandModeItem.FlowDirection = FlowDirection.LeftToRight;
            expandModeItem.Hints = null;
            expandModeItem.InputType = InputType.Radio;
            expandModeItem.IsTriState = false;
            expandModeItem.Object = null;
            expandModeItem.PropertyName = "DataSettings.ExpandMode";
            expandModeItem.RadioSelectorHeight = 0;
            expandModeItem.SupportImages = false;
            expandModeItem.TextboxWidth = 0;
            colCountItem.Description = "Col Count";
            colCountItem.FlowDirection = FlowDirection.LeftToRight;
            colCountItem.Hints = null;
            colCountItem.InputType = InputType.Textbox;
            colCountItem.IsTriState = false;
            colCountItem.Object = null;
            colCountItem.PropertyName = "DataSettings.ColCount";
            colCountItem.RadioSelectorHeight = 0;
            colCountItem.SupportImages = false;
            colCountItem.TextboxWidth = 30;
            rowCountItem.Description = "Row Count";
            rowCountItem.FlowDirection = FlowDirection.LeftToRight;
            rowCountItem.Hints = null;
            rowCountItem.InputType = InputType.Textbox;
            rowCountItem.IsTriState = false;
            rowCountItem.Object = null;
            rowCountItem.PropertyName = "DataSettings.RowCount";
            rowCountItem.RadioSelectorHeight = 0;
            rowCountItem.SupportImages = false;
            rowCountItem.TextboxWidth = 30;
            layoutFeature.Items.Add(expandModeItem);
            layoutFeature.Items.Add(colCountItem);
            layoutFeature.Items.Add(rowCountItem);
            layoutFeature.UseTwoColumnsLayout = false;
            this._featurePane.Features.Add(legendFeature);
            this._featurePane.Features.Add(layoutFeature);
            this._featurePane.Location = new Point(0, 0);
            this._featurePane.Name = "_featurePane";
            this._featurePane.Size = new Size(530, 280);
            this._featurePane.TabIndex = 0;
            // 
            // _seeAllLink
            // 
            this._seeAllLink.BackColor = Color.FromArgb(255, 255, 192);
            this._seeAllLink.Dock = DockStyle.Bottom;
            this._seeAllLink.LinkColor = Color.FromArgb(0, 21, 110);
            this._seeAllLink.Location = new Point(0, 381);
            this._seeAllLink.Name = "_seeAllLink";
            this._seeAllLink.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this._seeAllLink.Size = new Size(530, 19);
            this._seeAllLink.TabIndex = 4;
            this._seeAllLink.TabStop = true;
            this._seeAllLink.Text = "See all properties";
            this._seeAllLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this._seeAllLink_LinkClicked);
            // 
            // ChartLegend
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.Name = "ChartLegend";
            this.Size = new Size(530, 400);
            this._mainPanel.ResumeLayout(false);
            this._contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
