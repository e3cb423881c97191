/*
 * Edits a WebGrid's ChartInteractiveUI object through a FeaturePane holding a checkbox bound to
 * ChartAutoRefresh and a radio selector bound to RibbonState. OnLoad gets the grid from
 * Helper.GetDesignControl, assigns it as the pane's _object and then calls ReflectValues on the
 * pane.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    public class ChartInteractiveUI : UserControl
    {
        internal WebGrid _originalControl;
        internal LinkLabel _currentLink;

        private WebGrid _control;
        private bool _isLoading;
        private System.ComponentModel.IContainer components;
        private Panel _mainPanel;
        private Panel _contentPanel;
        private FeaturePane _featurePane;
        private bool _viewDesigner = true;

        #region Init

        public ChartInteractiveUI()
        {
            InitializeComponent();
        }

        public void OnInitialized(UserControl rootForm)
        {
            _control = Helper.GetDesignControl(rootForm);
            _featurePane._object = _control.ChartInteractiveUI;
        }

        /// <summary>
        /// Anchoring to all four edges lets the control resize with its host. OnInitialized must
        /// come before OnShow so the pane has its target object before ReflectValues.
        /// </summary>
        public void OnLoad()
        {

            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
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

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a single Feature with a content height of 100 inside a pane that is 30 pixels
        /// high. The pane is docked to the top of an auto-scrolling panel that fills the control.
        /// </summary>
        private void InitializeComponent()
        {
            Feature interactiveFeature = new Feature();
            FeatureItem autoRefreshItem = new FeatureItem();
            FeatureItem ribbonStateItem = new FeatureItem();
            this._mainPanel = new Panel();
            this._contentPanel = new Panel();
            this._featurePane = new FeaturePane();
            this._mainPanel.SuspendLayout();
            this._contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._contentPanel);
            this._mainPanel.Dock = DockStyle.Fill;
            this._mainPanel.Location = new Point(0, 0);
            this._mainPanel.Name = "_mainPanel";
            this._mainPanel.Size = new Size(530, 400);
            this._mainPanel.TabIndex = 0;
            // 
            // _contentPanel
            // 
            this._contentPanel.AutoScroll = true;
            this._contentPanel.Controls.Add(this._featurePane);
            this._contentPanel.Dock = DockStyle.Fill;
            this._contentPanel.Location = new Point(0, 0);
            this._contentPanel.Name = "_contentPanel";
            this._contentPanel.Size = new Size(530, 400);
            this._contentPanel.TabIndex = 0;
            // 
            // _featurePane
            // 
            this._featurePane.Dock = DockStyle.Top;
            interactiveFeature.ContentHeight = 100;
            interactiveFeature.HeaderText = "Chart Interactive UI";
            autoRefreshItem.Description = "Auto refresh chart image";
            autoRefreshItem.FlowDirection = FlowDirection.LeftToRight;
            autoRefreshItem.Hints = null;
            autoRefreshItem.InputType = InputType.Checkbox;
            autoRefreshItem.IsTriState = false;
            autoRefreshItem.Object = null;
            autoRefreshItem.PropertyName = "ChartAutoRefresh";
            autoRefreshItem.RadioSelectorHeight = 0;
            autoRefreshItem.SupportImages = false;
            autoRefreshItem.TextboxWidth = 0;
            ribbonStateItem.Description = "Initial chart ribbon state";
            ribbonStateItem.FlowDirection = FlowDirection.LeftToRight;
            ribbonStateItem.Hints = null;
            ribbonStateItem.InputType = InputType.Radio;
            ribbonStateItem.IsTriState = false;
            ribbonStateItem.Object = null;
            ribbonStateItem.PropertyName = "RibbonState";
            ribbonStateItem.RadioSelectorHeight = 0;
            ribbonStateItem.SupportImages = false;
            ribbonStateItem.TextboxWidth = 0;
            interactiveFeature.Items.Add(autoRefreshItem);
            interactiveFeature.Items.Add(ribbonStateItem);
            interactiveFeature.UseTwoColumnsLayout = false;
            this._featurePane.Features.Add(interactiveFeature);
            this._featurePane.Location = new Point(0, 0);
            this._featurePane.Name = "_featurePane";
            this._featurePane.Size = new Size(530, 30);
            this._featurePane.TabIndex = 0;
            // 
            // ChartInteractiveUI
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.Name = "ChartInteractiveUI";
            this.Size = new Size(530, 400);
            this._mainPanel.ResumeLayout(false);
            this._contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
