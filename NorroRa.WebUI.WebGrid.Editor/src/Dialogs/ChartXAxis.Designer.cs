namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	partial class ChartXAxis
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature1 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem1 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem2 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem3 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            this._mainPanel = new System.Windows.Forms.Panel();
            this._contentPanel = new System.Windows.Forms.Panel();
            this._featurePane = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeaturePane();
            this._seeAllLink = new System.Windows.Forms.LinkLabel();
            this._mainPanel.SuspendLayout();
            this._contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._contentPanel);
            this._mainPanel.Controls.Add(this._seeAllLink);
            this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainPanel.Location = new System.Drawing.Point(0, 0);
            this._mainPanel.Name = "_mainPanel";
            this._mainPanel.Size = new System.Drawing.Size(530, 400);
            this._mainPanel.TabIndex = 6;
            // 
            // _contentPanel
            // 
            this._contentPanel.AutoScroll = true;
            this._contentPanel.Controls.Add(this._featurePane);
            this._contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._contentPanel.Location = new System.Drawing.Point(0, 0);
            this._contentPanel.Name = "_contentPanel";
            this._contentPanel.Size = new System.Drawing.Size(530, 381);
            this._contentPanel.TabIndex = 6;
            // 
            // _featurePane
            // 
            this._featurePane.Dock = System.Windows.Forms.DockStyle.Top;
            featureItem1.Description = "Axis title";
            featureItem1.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            featureItem1.Hints = null;
            featureItem1.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
            featureItem1.IsTriState = false;
            featureItem1.Object = null;
            featureItem1.PropertyName = "Title.Text";
            featureItem1.RadioSelectorHeight = 0;
            featureItem1.SupportImages = false;
            featureItem1.TextboxWidth = 200;
            featureItem2.Description = "Label orientation";
            featureItem2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            featureItem2.Hints = null;
            featureItem2.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
            featureItem2.IsTriState = false;
            featureItem2.Object = null;
            featureItem2.PropertyName = "LabelGenerationMode";
            featureItem2.RadioSelectorHeight = 180;
            featureItem2.SupportImages = false;
            featureItem2.TextboxWidth = 0;
            featureItem3.Description = "Invert axis";
            featureItem3.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            featureItem3.Hints = null;
            featureItem3.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
            featureItem3.IsTriState = false;
            featureItem3.Object = null;
            featureItem3.PropertyName = "Invert";
            featureItem3.RadioSelectorHeight = 0;
            featureItem3.SupportImages = false;
            featureItem3.TextboxWidth = 0;
            feature1.ContentHeight = 280;
            feature1.HeaderText = "X Axis";
            feature1.Items.Add(featureItem1);
            feature1.Items.Add(featureItem2);
            feature1.Items.Add(featureItem3);
            feature1.UseTwoColumnsLayout = false;
            this._featurePane.Features.Add(feature1);
            this._featurePane.Location = new System.Drawing.Point(0, 0);
            this._featurePane.Name = "_featurePane";
            this._featurePane.Size = new System.Drawing.Size(530, 280);
            this._featurePane.TabIndex = 0;
            // 
            // _seeAllLink
            // 
            this._seeAllLink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._seeAllLink.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._seeAllLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this._seeAllLink.Location = new System.Drawing.Point(0, 381);
            this._seeAllLink.Name = "_seeAllLink";
            this._seeAllLink.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this._seeAllLink.Size = new System.Drawing.Size(530, 19);
            this._seeAllLink.TabIndex = 4;
            this._seeAllLink.TabStop = true;
            this._seeAllLink.Text = "See all properties";
            this._seeAllLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._seeAllLink_LinkClicked);
            // 
            // ChartXAxis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.Name = "ChartXAxis";
            this.Size = new System.Drawing.Size(530, 400);
            this._mainPanel.ResumeLayout(false);
            this._contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
		}

		#endregion

        private System.Windows.Forms.Panel _mainPanel;
        private System.Windows.Forms.Panel _contentPanel;
        private System.Windows.Forms.LinkLabel _seeAllLink;
        private FeaturePane _featurePane;
	}
}
