namespace NorroRa.WebUI.WebGrid.Editor.Dialogs {
	partial class ChartStepLine {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature2 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem5 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem6 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature3 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem7 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem8 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem9 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem10 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem11 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature4 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem12 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem13 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem14 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem15 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem16 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem17 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem18 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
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
			this._mainPanel.TabIndex = 5;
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
			feature1.ContentHeight = 160;
			feature1.HeaderText = "Series Step Line";
			featureItem1.Description = "Fill Type";
			featureItem1.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem1.Hints = null;
			featureItem1.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem1.IsTriState = false;
			featureItem1.Object = null;
			featureItem1.PropertyName = "ChartFillType";
			featureItem1.RadioSelectorHeight = 0;
			featureItem1.SupportImages = false;
			featureItem1.TextboxWidth = 0;
			featureItem2.Description = "Line Shape";
			featureItem2.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem2.Hints = null;
			featureItem2.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem2.IsTriState = false;
			featureItem2.Object = null;
			featureItem2.PropertyName = "LineSegmentShape";
			featureItem2.RadioSelectorHeight = 0;
			featureItem2.SupportImages = false;
			featureItem2.TextboxWidth = 0;
			featureItem3.Description = "Line Size";
			featureItem3.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem3.Hints = null;
			featureItem3.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem3.IsTriState = false;
			featureItem3.Object = null;
			featureItem3.PropertyName = "LineSize";
			featureItem3.RadioSelectorHeight = 0;
			featureItem3.SupportImages = false;
			featureItem3.TextboxWidth = 30;
			featureItem4.Description = "Depth Percent";
			featureItem4.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem4.Hints = "Depth of the bars in percents";
			featureItem4.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem4.IsTriState = false;
			featureItem4.Object = null;
			featureItem4.PropertyName = "DepthPercent";
			featureItem4.RadioSelectorHeight = 0;
			featureItem4.SupportImages = false;
			featureItem4.TextboxWidth = 30;
			feature1.Items.Add(featureItem1);
			feature1.Items.Add(featureItem2);
			feature1.Items.Add(featureItem3);
			feature1.Items.Add(featureItem4);
			feature1.UseTwoColumnsLayout = false;
			feature2.ContentHeight = 80;
			feature2.HeaderText = "Series Legend";
			featureItem5.Description = "Legend Formatting";
			featureItem5.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem5.Hints = "Predefined keywords: <label>, <value>, <percent>, <total>";
			featureItem5.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem5.IsTriState = false;
			featureItem5.Object = null;
			featureItem5.PropertyName = "SeriesLegend.Format";
			featureItem5.RadioSelectorHeight = 0;
			featureItem5.SupportImages = false;
			featureItem5.TextboxWidth = 200;
			featureItem6.Description = "LegendMode";
			featureItem6.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem6.Hints = null;
			featureItem6.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem6.IsTriState = false;
			featureItem6.Object = null;
			featureItem6.PropertyName = "SeriesLegend.Mode";
			featureItem6.RadioSelectorHeight = 0;
			featureItem6.SupportImages = false;
			featureItem6.TextboxWidth = 0;
			feature2.Items.Add(featureItem5);
			feature2.Items.Add(featureItem6);
			feature2.UseTwoColumnsLayout = false;
			feature3.ContentHeight = 160;
			feature3.HeaderText = "Data Label";
			featureItem7.Description = "Show Data Label";
			featureItem7.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem7.Hints = null;
			featureItem7.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem7.IsTriState = false;
			featureItem7.Object = null;
			featureItem7.PropertyName = "DataLabelStyle.Visible";
			featureItem7.RadioSelectorHeight = 0;
			featureItem7.SupportImages = false;
			featureItem7.TextboxWidth = 0;
			featureItem8.Description = "Data Label Formatting";
			featureItem8.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem8.Hints = "Predefined keywords: <label>, <value>, <percent>, <total>";
			featureItem8.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem8.IsTriState = false;
			featureItem8.Object = null;
			featureItem8.PropertyName = "DataLabelStyle.Format";
			featureItem8.RadioSelectorHeight = 0;
			featureItem8.SupportImages = false;
			featureItem8.TextboxWidth = 200;
			featureItem9.Description = "Vertical Alignment";
			featureItem9.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem9.Hints = null;
			featureItem9.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem9.IsTriState = false;
			featureItem9.Object = null;
			featureItem9.PropertyName = "DataLabelStyle.VerticalAlign";
			featureItem9.RadioSelectorHeight = 0;
			featureItem9.SupportImages = false;
			featureItem9.TextboxWidth = 0;
			featureItem10.Description = "Arrow Length";
			featureItem10.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem10.Hints = null;
			featureItem10.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem10.IsTriState = false;
			featureItem10.Object = null;
			featureItem10.PropertyName = "DataLabelStyle.ArrowLength";
			featureItem10.RadioSelectorHeight = 0;
			featureItem10.SupportImages = false;
			featureItem10.TextboxWidth = 30;
			featureItem11.Description = "Arrow Pointer Length";
			featureItem11.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem11.Hints = null;
			featureItem11.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem11.IsTriState = false;
			featureItem11.Object = null;
			featureItem11.PropertyName = "DataLabelStyle.ArrowPointerLength";
			featureItem11.RadioSelectorHeight = 0;
			featureItem11.SupportImages = false;
			featureItem11.TextboxWidth = 30;
			feature3.Items.Add(featureItem7);
			feature3.Items.Add(featureItem8);
			feature3.Items.Add(featureItem9);
			feature3.Items.Add(featureItem10);
			feature3.Items.Add(featureItem11);
			feature3.UseTwoColumnsLayout = false;
			feature4.ContentHeight = 360;
			feature4.HeaderText = "Interactivity";
			featureItem12.Description = "Enable interactivity style";
			featureItem12.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem12.Hints = "By enabling this you can show tooltip and attach event handler when user click on " +
				"the chart object.";
			featureItem12.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem12.IsTriState = false;
			featureItem12.Object = null;
			featureItem12.PropertyName = "InteractiveStyle.Enabled";
			featureItem12.RadioSelectorHeight = 0;
			featureItem12.SupportImages = false;
			featureItem12.TextboxWidth = 0;
			featureItem13.Description = "Tooltip Formatting";
			featureItem13.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem13.Hints = "Predefined keywords: <label>, <value>, <percent>, <total>";
			featureItem13.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem13.IsTriState = false;
			featureItem13.Object = null;
			featureItem13.PropertyName = "InteractiveStyle.ToolTip";
			featureItem13.RadioSelectorHeight = 0;
			featureItem13.SupportImages = false;
			featureItem13.TextboxWidth = 200;
			featureItem14.Description = "Cursor Type";
			featureItem14.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			featureItem14.Hints = null;
			featureItem14.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem14.IsTriState = false;
			featureItem14.Object = null;
			featureItem14.PropertyName = "InteractiveStyle.CursorType";
			featureItem14.RadioSelectorHeight = 150;
			featureItem14.SupportImages = false;
			featureItem14.TextboxWidth = 0;
			featureItem15.Description = "OnMouseOver";
			featureItem15.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem15.Hints = null;
			featureItem15.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem15.IsTriState = false;
			featureItem15.Object = null;
			featureItem15.PropertyName = "InteractiveStyle.OnMouseOver";
			featureItem15.RadioSelectorHeight = 0;
			featureItem15.SupportImages = false;
			featureItem15.TextboxWidth = 200;
			featureItem16.Description = "OnMouseOut";
			featureItem16.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem16.Hints = null;
			featureItem16.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem16.IsTriState = false;
			featureItem16.Object = null;
			featureItem16.PropertyName = "InteractiveStyle.OnMouseOut";
			featureItem16.RadioSelectorHeight = 0;
			featureItem16.SupportImages = false;
			featureItem16.TextboxWidth = 200;
			featureItem17.Description = "OnClick";
			featureItem17.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem17.Hints = null;
			featureItem17.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem17.IsTriState = false;
			featureItem17.Object = null;
			featureItem17.PropertyName = "InteractiveStyle.OnClick";
			featureItem17.RadioSelectorHeight = 0;
			featureItem17.SupportImages = false;
			featureItem17.TextboxWidth = 200;
			featureItem18.Description = "OnDoubleClick";
			featureItem18.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem18.Hints = null;
			featureItem18.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem18.IsTriState = false;
			featureItem18.Object = null;
			featureItem18.PropertyName = "InteractiveStyle.OnDoubleClick";
			featureItem18.RadioSelectorHeight = 0;
			featureItem18.SupportImages = false;
			featureItem18.TextboxWidth = 200;
			feature4.Items.Add(featureItem12);
			feature4.Items.Add(featureItem13);
			feature4.Items.Add(featureItem14);
			feature4.Items.Add(featureItem15);
			feature4.Items.Add(featureItem16);
			feature4.Items.Add(featureItem17);
			feature4.Items.Add(featureItem18);
			feature4.UseTwoColumnsLayout = false;
			this._featurePane.Features.Add(feature1);
			this._featurePane.Features.Add(feature2);
			this._featurePane.Features.Add(feature3);
			this._featurePane.Features.Add(feature4);
			this._featurePane.Location = new System.Drawing.Point(0, 0);
			this._featurePane.Name = "_featurePane";
			this._featurePane.Size = new System.Drawing.Size(513, 880);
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
			// ChartStepLine
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._mainPanel);
			this.Name = "ChartStepLine";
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
