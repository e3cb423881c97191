namespace NorroRa.WebUI.WebGrid.Editor.Dialogs {
    partial class ChartTitlesRibbon  {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature1 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem1 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem2 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem3 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem4 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            this._contentPanel = new System.Windows.Forms.Panel();
            this._featurePane = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeaturePane();
            this._contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _contentPanel
            // 
            this._contentPanel.AutoScroll = true;
            this._contentPanel.Controls.Add(this._featurePane);
            this._contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._contentPanel.Location = new System.Drawing.Point(0, 0);
            this._contentPanel.Name = "_contentPanel";
            this._contentPanel.Size = new System.Drawing.Size(530, 400);
            this._contentPanel.TabIndex = 1;
            // 
            // _featurePane
            // 
            this._featurePane.Dock = System.Windows.Forms.DockStyle.Top;
            feature1.ContentHeight = 100;
            feature1.HeaderText = "Titles Ribbon";
            featureItem1.Description = "Display \"Titles\" Ribbon";
            featureItem1.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            featureItem1.Hints = null;
            featureItem1.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
            featureItem1.IsTriState = false;
            featureItem1.Object = null;
            featureItem1.PropertyName = "Visible";
            featureItem1.RadioSelectorHeight = 0;
            featureItem1.SupportImages = false;
            featureItem1.TextboxWidth = 0;
            featureItem2.Description = "Allow X axis title to be editable";
            featureItem2.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            featureItem2.Hints = null;
            featureItem2.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
            featureItem2.IsTriState = false;
            featureItem2.Object = null;
            featureItem2.PropertyName = "AllowEditXTitle";
            featureItem2.RadioSelectorHeight = 0;
            featureItem2.SupportImages = false;
            featureItem2.TextboxWidth = 0;
            featureItem3.Description = "Allow Y axis title to be editable";
            featureItem3.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            featureItem3.Hints = null;
            featureItem3.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
            featureItem3.IsTriState = false;
            featureItem3.Object = null;
            featureItem3.PropertyName = "AllowEditYTitle";
            featureItem3.RadioSelectorHeight = 0;
            featureItem3.SupportImages = false;
            featureItem3.TextboxWidth = 0;
            featureItem4.Description = "Allow Z axis title to be editable";
            featureItem4.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            featureItem4.Hints = null;
            featureItem4.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
            featureItem4.IsTriState = false;
            featureItem4.Object = null;
            featureItem4.PropertyName = "AllowEditZTitle";
            featureItem4.RadioSelectorHeight = 0;
            featureItem4.SupportImages = false;
            featureItem4.TextboxWidth = 0;
            feature1.Items.Add(featureItem1);
            feature1.Items.Add(featureItem2);
            feature1.Items.Add(featureItem3);
            feature1.Items.Add(featureItem4);
            feature1.UseTwoColumnsLayout = false;
            this._featurePane.Features.Add(feature1);
            this._featurePane.Location = new System.Drawing.Point(0, 0);
            this._featurePane.Name = "_featurePane";
            this._featurePane.Size = new System.Drawing.Size(530, 130);
            this._featurePane.TabIndex = 0;
            // 
            // ChartTitlesRibbon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._contentPanel);
            this.Name = "ChartTitlesRibbon";
            this.Size = new System.Drawing.Size(530, 400);
            this._contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel _contentPanel;
        private FeaturePane _featurePane;
    }
}
