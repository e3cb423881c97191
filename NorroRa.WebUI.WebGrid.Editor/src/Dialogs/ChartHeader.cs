/*
 * Edits a WebGrid's chart header settings in the editor dialog through a FeaturePane with a text
 * box bound to Text and a radio selector bound to Alignment. OnLoad gets the grid from
 * Helper.GetDesignControl, points the pane at ChartSettings.HeaderSettings and then calls
 * ReflectValues on the pane. A "See all properties" link, once clicked, swaps the pane for a
 * PropertyGrid over the same settings object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    public class ChartHeader : UserControl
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

        /// <summary>
        /// InitializeComponent creates the link visible, so it is hidden straight after to leave
        /// only the feature pane showing.
        /// </summary>
        public ChartHeader()
        {
            InitializeComponent();
            this._seeAllLink.Visible = false;
        }

        public void OnInitialized(UserControl rootForm)
        {
            _control = Helper.GetDesignControl(rootForm);
            _featurePane._object = _control.ChartSettings.HeaderSettings;
        }

        /// <summary>
        /// OnInitialized has to run before OnShow, because ReflectValues is called on a pane whose
        /// _object is only assigned in OnInitialized.
        /// </summary>
        public void OnLoad()
        {
            this.Anchor =  AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            OnInitialized(this);
            OnShow();
        }

        public void OnShow()
        {
            _isLoading = true;

            if (_viewDesigner)
            {
                _featurePane.ReflectValues();
            }


            _isLoading = false;
        }
        #endregion

        #region Events

        /// <summary>
        /// Hiding the Dock Fill content panel and the link frees _mainPanel, so the added Dock Fill
        /// grid takes the whole area. The grid lists the header settings alphabetically.
        /// </summary>
        private void _seeAllLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PropertyGrid propertyGrid = new PropertyGrid();
            propertyGrid.Dock = DockStyle.Fill;
            propertyGrid.SelectedObject = _control.ChartSettings.HeaderSettings;
            propertyGrid.PropertySort = PropertySort.Alphabetical;

            _contentPanel.Visible = false;
            _seeAllLink.Visible = false;
            _mainPanel.Controls.Add(propertyGrid);
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Feature headerFeature = new Feature();
            FeatureItem textItem = new FeatureItem();
            FeatureItem alignmentItem = new FeatureItem();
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
            this._mainPanel.TabIndex = 7;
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
            headerFeature.ContentHeight = 220;
            headerFeature.HeaderText = "Chart Header";
            textItem.Description = "Header";
            textItem.FlowDirection = FlowDirection.LeftToRight;
            textItem.Hints = null;
            textItem.InputType = InputType.Textbox;
            textItem.IsTriState = false;
            textItem.Object = null;
            textItem.PropertyName = "Text";
            textItem.RadioSelectorHeight = 0;
            textItem.SupportImages = false;
            textItem.TextboxWidth = 200;
            alignmentItem.Description = "Text Alignment";
            alignmentItem.FlowDirection = FlowDirection.TopDown;
            alignmentItem.Hints = null;
            alignmentItem.InputType = InputType.Radio;
            alignmentItem.IsTriState = false;
            alignmentItem.Object = null;
            alignmentItem.PropertyName = "Alignment";
            alignmentItem.RadioSelectorHeight = 180;
            alignmentItem.SupportImages = false;
            alignmentItem.TextboxWidth = 0;
            headerFeature.Items.Add(textItem);
            headerFeature.Items.Add(alignmentItem);
            headerFeature.UseTwoColumnsLayout = false;
            this._featurePane.Features.Add(headerFeature);
            this._featurePane.Location = new Point(0, 0);
            this._featurePane.Name = "_featurePane";
            this._featurePane.Size = new Size(530, 250);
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
            // ChartHeader
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.Name = "ChartHeader";
            this.Size = new Size(530, 400);
            this._mainPanel.ResumeLayout(false);
            this._contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
