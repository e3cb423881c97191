using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    public partial class UserInterface : System.Windows.Forms.UserControl
    {
        private IContainer components;
        private Panel _mainPanel;
        private Panel _contentPanel;
        private FeaturePane _featurePane;

        //UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if ((disposing && components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Feature feature1 = new Feature();
            FeatureItem featureItem1 = new FeatureItem();
            FeatureItem featureItem2 = new FeatureItem();
            FeatureItem featureItem3 = new FeatureItem();
            FeatureItem featureItem4 = new FeatureItem();
            FeatureItem featureItem5 = new FeatureItem();
            FeatureItem featureItem6 = new FeatureItem();
            FeatureItem featureItem7 = new FeatureItem();
            FeatureItem featureItem8 = new FeatureItem();
            FeatureItem featureItem9 = new FeatureItem();
            FeatureItem featureItem10 = new FeatureItem();
            FeatureItem featureItem11 = new FeatureItem();
            Feature feature2 = new Feature();
            FeatureItem featureItem12 = new FeatureItem();
            FeatureItem featureItem13 = new FeatureItem();
            FeatureItem featureItem14 = new FeatureItem();
            this._mainPanel = new Panel();
            this._contentPanel = new Panel();
            this._featurePane = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeaturePane();

            _mainPanel.SuspendLayout();
            _contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._contentPanel);
            this._mainPanel.Dock = DockStyle.Fill;
            this._mainPanel.Location = new System.Drawing.Point(0, 0);
            this._mainPanel.Name = "_mainPanel";
            this._mainPanel.Size = new System.Drawing.Size(415, 220);
            this._mainPanel.TabIndex = 3;
            // 
            // _contentPanel
            // 
            this._contentPanel.AutoScroll = true;
            this._contentPanel.Controls.Add(this._featurePane);
            this._contentPanel.Dock = DockStyle.Fill;
            this._contentPanel.Location = new System.Drawing.Point(0, 0);
            this._contentPanel.Name = "_contentPanel";
            this._contentPanel.Size = new System.Drawing.Size(415, 220);
            this._contentPanel.TabIndex = 4;

            // 
            // _featurePane
            // 
            this._featurePane.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));

            feature1.ContentHeight = 280;
            feature1.HeaderText = "User Interface Settings";
            {
                featureItem1.Description = "Show Column Headers";
                featureItem1.Hints = null;
                featureItem1.InputType = InputType.Checkbox;
                featureItem1.IsTriState = true;
                featureItem1.Object = null;
                featureItem1.PropertyName = "ColumnHeaders";
                featureItem1.RadioSelectorHeight = 0;
                featureItem1.SupportImages = false;
                featureItem1.TextboxWidth = 0;
                featureItem2.Description = "Show Column Footers";
                featureItem2.Hints = null;
                featureItem2.InputType = InputType.Checkbox;
                featureItem2.IsTriState = true;
                featureItem2.Object = null;
                featureItem2.PropertyName = "ColumnFooters";
                featureItem2.RadioSelectorHeight = 0;
                featureItem2.SupportImages = false;
                featureItem2.TextboxWidth = 0;
                featureItem3.Description = "Show ColumnSet Headers";
                featureItem3.Hints = null;
                featureItem3.InputType = InputType.Checkbox;
                featureItem3.IsTriState = true;
                featureItem3.Object = null;
                featureItem3.PropertyName = "ColumnSetHeaders";
                featureItem3.RadioSelectorHeight = 0;
                featureItem3.SupportImages = false;
                featureItem3.TextboxWidth = 0;
                featureItem4.Description = "Show Group Box";
                featureItem4.Hints = null;
                featureItem4.InputType = InputType.Checkbox;
                featureItem4.IsTriState = false;
                featureItem4.Object = null;
                featureItem4.PropertyName = "GroupByBoxVisible";
                featureItem4.RadioSelectorHeight = 0;
                featureItem4.SupportImages = false;
                featureItem4.TextboxWidth = 0;
                featureItem5.Description = "Show Filter Bar";
                featureItem5.Hints = null;
                featureItem5.InputType = InputType.Checkbox;
                featureItem5.IsTriState = false;
                featureItem5.Object = null;
                featureItem5.PropertyName = "FilterBarVisible";
                featureItem5.RadioSelectorHeight = 0;
                featureItem5.SupportImages = false;
                featureItem5.TextboxWidth = 0;
                featureItem6.Description = "Show Status Bar";
                featureItem6.Hints = null;
                featureItem6.InputType = InputType.Checkbox;
                featureItem6.IsTriState = false;
                featureItem6.Object = null;
                featureItem6.PropertyName = "StatusBarVisible";
                featureItem6.RadioSelectorHeight = 0;
                featureItem6.SupportImages = false;
                featureItem6.TextboxWidth = 0;
                featureItem7.Description = "Show Row Headers";
                featureItem7.Hints = null;
                featureItem7.InputType = InputType.Checkbox;
                featureItem7.IsTriState = true;
                featureItem7.Object = null;
                featureItem7.PropertyName = "RowHeaders";
                featureItem7.RadioSelectorHeight = 0;
                featureItem7.SupportImages = false;
                featureItem7.TextboxWidth = 0;
                featureItem8.Description = "Show Refresh Command";
                featureItem8.Hints = null;
                featureItem8.InputType = InputType.Checkbox;
                featureItem8.IsTriState = false;
                featureItem8.Object = null;
                featureItem8.PropertyName = "ShowRefreshButton";
                featureItem8.RadioSelectorHeight = 0;
                featureItem8.SupportImages = false;
                featureItem8.TextboxWidth = 0;
                featureItem9.Description = "Show Help Command";
                featureItem9.Hints = null;
                featureItem9.InputType = InputType.Checkbox;
                featureItem9.IsTriState = false;
                featureItem9.Object = null;
                featureItem9.PropertyName = "AlwaysShowHelpButton";
                featureItem9.RadioSelectorHeight = 0;
                featureItem9.SupportImages = false;
                featureItem9.TextboxWidth = 0;
                featureItem10.Description = "Show TreeLines (in Hierarchical Grid)";
                featureItem10.Hints = null;
                featureItem10.InputType = InputType.Checkbox;
                featureItem10.IsTriState = false;
                featureItem10.Object = null;
                featureItem10.PropertyName = "TreeLines";
                featureItem10.RadioSelectorHeight = 0;
                featureItem10.SupportImages = false;
                featureItem10.TextboxWidth = 0;
                featureItem11.Description = "Show Error Details when an unhandled exception occurred";
                featureItem11.Hints = null;
                featureItem11.InputType = InputType.Checkbox;
                featureItem11.IsTriState = false;
                featureItem11.Object = null;
                featureItem11.PropertyName = "DisplayDetailsOnUnhandledError";
                featureItem11.RadioSelectorHeight = 0;
                featureItem11.SupportImages = false;
                featureItem11.TextboxWidth = 0;
                feature1.Items.Add(featureItem1);
                feature1.Items.Add(featureItem2);
                feature1.Items.Add(featureItem3);
                feature1.Items.Add(featureItem4);
                feature1.Items.Add(featureItem5);
                feature1.Items.Add(featureItem6);
                feature1.Items.Add(featureItem7);
                feature1.Items.Add(featureItem8);
                feature1.Items.Add(featureItem9);
                feature1.Items.Add(featureItem10);
                feature1.Items.Add(featureItem11);
            }
            feature1.UseTwoColumnsLayout = false;
            feature2.ContentHeight = 100;
            feature2.HeaderText = "Miscellaneous";
            {
                featureItem12.Description = "Row Header Width";
                featureItem12.Hints = null;
                featureItem12.InputControl = null;
                featureItem12.InputType = InputType.Textbox;
                featureItem12.IsTriState = false;
                featureItem12.Object = null;
                featureItem12.PropertyName = "RowHeaderWidth";
                featureItem12.RadioSelectorHeight = 0;
                featureItem12.SupportImages = false;
                featureItem12.TextboxWidth = 40;
                featureItem13.Description = "Default Row Height";
                featureItem13.Hints = null;
                featureItem13.InputControl = null;
                featureItem13.InputType = InputType.Textbox;
                featureItem13.IsTriState = false;
                featureItem13.Object = null;
                featureItem13.PropertyName = "RowHeightDefault";
                featureItem13.RadioSelectorHeight = 0;
                featureItem13.SupportImages = false;
                featureItem13.TextboxWidth = 40;
                featureItem14.Description = "Behavior when the Grid is busy:";
                featureItem14.Hints = null;
                featureItem14.InputControl = null;
                featureItem14.InputType = InputType.Radio;
                featureItem14.IsTriState = false;
                featureItem14.Object = null;
                featureItem14.PropertyName = "InProgressUIBehavior";
                featureItem14.RadioSelectorHeight = 0;
                featureItem14.SupportImages = false;
                featureItem14.TextboxWidth = 0;
                feature2.Items.Add(featureItem12);
                feature2.Items.Add(featureItem13);
                feature2.Items.Add(featureItem14);
            }
            feature2.UseTwoColumnsLayout = false;
            this._featurePane.Features.Add(feature1);
            this._featurePane.Features.Add(feature2);
            this._featurePane.Location = new System.Drawing.Point(3, 2);
            this._featurePane.Name = "_featurePane";
            this._featurePane.Size = new System.Drawing.Size(410, 440);
            this._featurePane.TabIndex = 0;
            
            // 
            // UserInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UserInterface";
            this.Size = new System.Drawing.Size(415, 220);
            _mainPanel.ResumeLayout(false);
            _contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
