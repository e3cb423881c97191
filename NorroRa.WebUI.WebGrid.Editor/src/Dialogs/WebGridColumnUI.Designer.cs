using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	using Padding = System.Windows.Forms.Padding;

	public partial class WebGridColumnUI : System.Windows.Forms.UserControl
	{
        private IContainer components;
        private Panel _mainPanel;
        private Panel _contentPanel;
        private FeaturePane _featurePane;
        private LinkLabel _seeAllLink;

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
            Feature feature2 = new Feature();
            FeatureItem featureItem10 = new FeatureItem();
            FeatureItem featureItem11 = new FeatureItem();
            FeatureItem featureItem12 = new FeatureItem();
            FeatureItem featureItem13 = new FeatureItem();
            FeatureItem featureItem14 = new FeatureItem();
            FeatureItem featureItem15 = new FeatureItem();
            FeatureItem featureItem16 = new FeatureItem();
            Feature feature3 = new Feature();
            FeatureItem featureItem17 = new FeatureItem();
            FeatureItem featureItem18 = new FeatureItem();
            FeatureItem featureItem19 = new FeatureItem();
            FeatureItem featureItem20 = new FeatureItem();
            Feature feature4 = new Feature();
            FeatureItem featureItem21 = new FeatureItem();
            FeatureItem featureItem22 = new FeatureItem();
            FeatureItem featureItem23 = new FeatureItem();
            FeatureItem featureItem24 = new FeatureItem();
            FeatureItem featureItem25 = new FeatureItem();
            FeatureItem featureItem26 = new FeatureItem();
            FeatureItem featureItem27 = new FeatureItem();
            this._mainPanel = new Panel();
            this._contentPanel = new Panel();
            this._seeAllLink = new LinkLabel();
            this._featurePane = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeaturePane();
            _mainPanel.SuspendLayout();
            _contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._contentPanel);
            this._mainPanel.Controls.Add(this._seeAllLink);
            this._mainPanel.Dock = DockStyle.Fill;
            this._mainPanel.Location = new System.Drawing.Point(0, 0);
            this._mainPanel.Name = "_mainPanel";
            this._mainPanel.Size = new System.Drawing.Size(343, 254);
            this._mainPanel.TabIndex = 4;
            // 
            // _contentPanel
            // 
            this._contentPanel.AutoScroll = true;
            this._contentPanel.Controls.Add(this._featurePane);
            this._contentPanel.Dock = DockStyle.Fill;
            this._contentPanel.Location = new System.Drawing.Point(0, 0);
            this._contentPanel.Name = "_contentPanel";
            this._contentPanel.Size = new System.Drawing.Size(343, 235);
            this._contentPanel.TabIndex = 1;

            // 
            // _seeAllLink
            // 
            this._seeAllLink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._seeAllLink.Dock = DockStyle.Bottom;
            this._seeAllLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this._seeAllLink.Location = new System.Drawing.Point(0, 235);
            this._seeAllLink.Name = "_seeAllLink";
            this._seeAllLink.Padding = new Padding(3, 3, 0, 3);
            this._seeAllLink.Size = new System.Drawing.Size(343, 19);
            this._seeAllLink.TabIndex = 2;
            this._seeAllLink.TabStop = true;
            this._seeAllLink.Text = "See all properties";
            this._seeAllLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.SeeAllLink_LinkClicked);
            // 
            // _featurePane
            // 
            this._featurePane.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._featurePane.AutoScroll = true;
            
            feature1.ContentHeight = 200;
            feature1.HeaderText = "Basic Properties";
            {
                featureItem1.Description = null;
                featureItem1.Hints = null;
                featureItem1.InputType = InputType.Textbox;
                featureItem1.IsTriState = false;
                featureItem1.Object = null;
                featureItem1.PropertyName = "Name";
                featureItem1.RadioSelectorHeight = 0;
                featureItem1.SupportImages = false;
                featureItem1.TextboxWidth = 150;
                featureItem2.Description = null;
                featureItem2.Hints = null;
                featureItem2.InputType = InputType.Textbox;
                featureItem2.IsTriState = false;
                featureItem2.Object = null;
                featureItem2.PropertyName = "Caption";
                featureItem2.RadioSelectorHeight = 0;
                featureItem2.SupportImages = false;
                featureItem2.TextboxWidth = 150;
                featureItem3.Description = "Data Member";
                featureItem3.Hints = null;
                featureItem3.InputType = InputType.Dropdown;
                featureItem3.IsTriState = false;
                featureItem3.Object = null;
                featureItem3.PropertyName = "DataMember";
                featureItem3.RadioSelectorHeight = 0;
                featureItem3.SupportImages = false;
                featureItem3.TextboxWidth = 150;
                featureItem4.Description = "Data Type";
                featureItem4.Hints = null;
                featureItem4.InputType = InputType.Textbox;
                featureItem4.IsTriState = false;
                featureItem4.Object = null;
                featureItem4.PropertyName = "DataType";
                featureItem4.RadioSelectorHeight = 0;
                featureItem4.SupportImages = false;
                featureItem4.TextboxWidth = 150;
                featureItem5.Description = "Data Format String";
                featureItem5.Hints = null;
                featureItem5.InputType = InputType.Textbox;
                featureItem5.IsTriState = false;
                featureItem5.Object = null;
                featureItem5.PropertyName = "DataFormatString";
                featureItem5.RadioSelectorHeight = 0;
                featureItem5.SupportImages = false;
                featureItem5.TextboxWidth = 150;
                featureItem6.Description = "Column Type";
                featureItem6.Hints = null;
                featureItem6.InputType = InputType.Dropdown;
                featureItem6.IsTriState = false;
                featureItem6.Object = null;
                featureItem6.PropertyName = "ColumnType";
                featureItem6.RadioSelectorHeight = 0;
                featureItem6.SupportImages = false;
                featureItem6.TextboxWidth = 0;
                featureItem7.Description = null;
                featureItem7.Hints = null;
                featureItem7.InputType = InputType.Textbox;
                featureItem7.IsTriState = false;
                featureItem7.Object = null;
                featureItem7.PropertyName = "Width";
                featureItem7.RadioSelectorHeight = 0;
                featureItem7.SupportImages = false;
                featureItem7.TextboxWidth = 40;
                featureItem8.Description = "Bound to data source";
                featureItem8.Hints = null;
                featureItem8.InputType = InputType.Checkbox;
                featureItem8.IsTriState = false;
                featureItem8.Object = null;
                featureItem8.PropertyName = "Bound";
                featureItem8.RadioSelectorHeight = 0;
                featureItem8.SupportImages = false;
                featureItem8.TextboxWidth = 0;
                featureItem9.Description = null;
                featureItem9.Hints = null;
                featureItem9.InputType = InputType.Checkbox;
                featureItem9.IsTriState = false;
                featureItem9.Object = null;
                featureItem9.PropertyName = "Visible";
                featureItem9.RadioSelectorHeight = 0;
                featureItem9.SupportImages = false;
                featureItem9.TextboxWidth = 0;
                feature1.Items.Add(featureItem1);
                feature1.Items.Add(featureItem2);
                feature1.Items.Add(featureItem3);
                feature1.Items.Add(featureItem4);
                feature1.Items.Add(featureItem5);
                feature1.Items.Add(featureItem6);
                feature1.Items.Add(featureItem7);
                feature1.Items.Add(featureItem8);
                feature1.Items.Add(featureItem9);
            }
            feature1.UseTwoColumnsLayout = false;
            feature2.ContentHeight = 355;
            feature2.HeaderText = "Editing";
            {
                featureItem10.Description = null;
                featureItem10.Hints = null;
                featureItem10.InputControl = null;
                featureItem10.InputType = InputType.Custom;
                featureItem10.IsTriState = false;
                featureItem10.Object = null;
                featureItem10.PropertyName = "EditType";
                featureItem10.RadioSelectorHeight = 0;
                featureItem10.SupportImages = false;
                featureItem10.TextboxWidth = 0;
                featureItem11.Description = "Textbox maximum length";
                featureItem11.Hints = null;
                featureItem11.InputType = InputType.Textbox;
                featureItem11.IsTriState = false;
                featureItem11.Object = null;
                featureItem11.PropertyName = "TextboxMaxlength";
                featureItem11.RadioSelectorHeight = 0;
                featureItem11.SupportImages = false;
                featureItem11.TextboxWidth = 20;
                featureItem12.Description = "Edit information text";
                featureItem12.Hints = null;
                featureItem12.InputType = InputType.Textbox;
                featureItem12.IsTriState = false;
                featureItem12.Object = null;
                featureItem12.PropertyName = "EditInfoText";
                featureItem12.RadioSelectorHeight = 0;
                featureItem12.SupportImages = false;
                featureItem12.TextboxWidth = 200;
                featureItem13.Description = "Edit information image";
                featureItem13.Hints = "";
                featureItem13.InputType = InputType.Textbox;
                featureItem13.IsTriState = false;
                featureItem13.Object = null;
                featureItem13.PropertyName = "EditInfoImage";
                featureItem13.RadioSelectorHeight = 0;
                featureItem13.SupportImages = false;
                featureItem13.TextboxWidth = 200;
                featureItem14.Description = "The default cell text for new row";
                featureItem14.Hints = null;
                featureItem14.InputType = InputType.Textbox;
                featureItem14.IsTriState = false;
                featureItem14.Object = null;
                featureItem14.PropertyName = "DefaultText";
                featureItem14.RadioSelectorHeight = 0;
                featureItem14.SupportImages = false;
                featureItem14.TextboxWidth = 150;
                featureItem15.Description = "Cell requires user input";
                featureItem15.Hints = null;
                featureItem15.InputType = InputType.Checkbox;
                featureItem15.IsTriState = false;
                featureItem15.Object = null;
                featureItem15.PropertyName = "InputRequired";
                featureItem15.RadioSelectorHeight = 0;
                featureItem15.SupportImages = false;
                featureItem15.TextboxWidth = 0;
                featureItem16.Description = "Input required error text";
                featureItem16.Hints = null;
                featureItem16.InputType = InputType.Textbox;
                featureItem16.IsTriState = false;
                featureItem16.Object = null;
                featureItem16.PropertyName = "InputRequiredErrorText";
                featureItem16.RadioSelectorHeight = 0;
                featureItem16.SupportImages = false;
                featureItem16.TextboxWidth = 150;
                feature2.Items.Add(featureItem10);
                feature2.Items.Add(featureItem11);
                feature2.Items.Add(featureItem12);
                feature2.Items.Add(featureItem13);
                feature2.Items.Add(featureItem14);
                feature2.Items.Add(featureItem15);
                feature2.Items.Add(featureItem16);
            }
            feature2.UseTwoColumnsLayout = false;
            feature3.ContentHeight = 100;
            feature3.HeaderText = "Layout";
            {
                featureItem17.Description = "Is auto width column";
                featureItem17.Hints = null;
                featureItem17.InputType = InputType.Checkbox;
                featureItem17.IsTriState = false;
                featureItem17.Object = null;
                featureItem17.PropertyName = "IsAutoWidth";
                featureItem17.RadioSelectorHeight = 0;
                featureItem17.SupportImages = false;
                featureItem17.TextboxWidth = 0;
                featureItem18.Description = "Is row checker column";
                featureItem18.Hints = null;
                featureItem18.InputType = InputType.Checkbox;
                featureItem18.IsTriState = false;
                featureItem18.Object = null;
                featureItem18.PropertyName = "IsRowChecker";
                featureItem18.RadioSelectorHeight = 0;
                featureItem18.SupportImages = false;
                featureItem18.TextboxWidth = 0;
                featureItem19.Description = "Allow text wrapping when overflow";
                featureItem19.Hints = null;
                featureItem19.InputType = InputType.Checkbox;
                featureItem19.IsTriState = false;
                featureItem19.Object = null;
                featureItem19.PropertyName = "AllowMultiLine";
                featureItem19.RadioSelectorHeight = 0;
                featureItem19.SupportImages = false;
                featureItem19.TextboxWidth = 0;
                featureItem20.Description = "Maximum cell height";
                featureItem20.Hints = null;
                featureItem20.InputType = InputType.Textbox;
                featureItem20.IsTriState = false;
                featureItem20.Object = null;
                featureItem20.PropertyName = "MaxHeight";
                featureItem20.RadioSelectorHeight = 0;
                featureItem20.SupportImages = false;
                featureItem20.TextboxWidth = 40;
                feature3.Items.Add(featureItem17);
                feature3.Items.Add(featureItem18);
                feature3.Items.Add(featureItem19);
                feature3.Items.Add(featureItem20);
            }
            feature3.UseTwoColumnsLayout = false;
            feature4.ContentHeight = 200;
            feature4.HeaderText = "Value List";
            {
                featureItem21.Description = "DataSource ID";
                featureItem21.Hints = null;
                featureItem21.InputType = InputType.Dropdown;
                featureItem21.IsTriState = false;
                featureItem21.Object = null;
                featureItem21.PropertyName = "ValueList.DataSourceID";
                featureItem21.RadioSelectorHeight = 0;
                featureItem21.SupportImages = false;
                featureItem21.TextboxWidth = 150;
                featureItem22.Description = "Data Member";
                featureItem22.Hints = null;
                featureItem22.InputType = InputType.Dropdown;
                featureItem22.IsTriState = false;
                featureItem22.Object = null;
                featureItem22.PropertyName = "ValueList.DataMember";
                featureItem22.RadioSelectorHeight = 0;
                featureItem22.SupportImages = false;
                featureItem22.TextboxWidth = 150;
                featureItem23.Description = "Data Text Field";
                featureItem23.Hints = null;
                featureItem23.InputType = InputType.Dropdown;
                featureItem23.IsTriState = false;
                featureItem23.Object = null;
                featureItem23.PropertyName = "ValueList.DataTextField";
                featureItem23.RadioSelectorHeight = 0;
                featureItem23.SupportImages = false;
                featureItem23.TextboxWidth = 150;
                featureItem24.Description = "Data Value Field";
                featureItem24.Hints = null;
                featureItem24.InputType = InputType.Dropdown;
                featureItem24.IsTriState = false;
                featureItem24.Object = null;
                featureItem24.PropertyName = "ValueList.DataValueField";
                featureItem24.RadioSelectorHeight = 0;
                featureItem24.SupportImages = false;
                featureItem24.TextboxWidth = 150;
                featureItem25.Description = "Use value list automatically when sorting";
                featureItem25.Hints = null;
                featureItem25.InputType = InputType.Checkbox;
                featureItem25.IsTriState = true;
                featureItem25.Object = null;
                featureItem25.PropertyName = "UseValueListForSorting";
                featureItem25.RadioSelectorHeight = 0;
                featureItem25.SupportImages = false;
                featureItem25.TextboxWidth = 0;
                featureItem26.Description = "Enable multiple values list translation";
                featureItem26.Hints = null;
                featureItem26.InputType = InputType.Checkbox;
                featureItem26.IsTriState = false;
                featureItem26.Object = null;
                featureItem26.PropertyName = "ValueList.EnableMultipleValues";
                featureItem26.RadioSelectorHeight = 0;
                featureItem26.SupportImages = false;
                featureItem26.TextboxWidth = 0;
                featureItem27.Description = "Multiple values character separator";
                featureItem27.Hints = null;
                featureItem27.InputType = InputType.Textbox;
                featureItem27.IsTriState = false;
                featureItem27.Object = null;
                featureItem27.PropertyName = "ValueList.MultipleValuesSeparator";
                featureItem27.RadioSelectorHeight = 0;
                featureItem27.SupportImages = false;
                featureItem27.TextboxWidth = 20;
                feature4.Items.Add(featureItem21);
                feature4.Items.Add(featureItem22);
                feature4.Items.Add(featureItem23);
                feature4.Items.Add(featureItem24);
                feature4.Items.Add(featureItem25);
                feature4.Items.Add(featureItem26);
                feature4.Items.Add(featureItem27);
            }
            feature4.UseTwoColumnsLayout = false;
            this._featurePane.Features.Add(feature1);
            this._featurePane.Features.Add(feature2);
            this._featurePane.Features.Add(feature3);
            this._featurePane.Features.Add(feature4);
            this._featurePane.Location = new System.Drawing.Point(2, 2);
            this._featurePane.Name = "_featurePane";
            this._featurePane.Size = new System.Drawing.Size(335, 975);
            this._featurePane.TabIndex = 0;
            // 
            // WebGridColumnUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.Name = "WebGridColumnUI";
            this.Size = new System.Drawing.Size(343, 254);
            _mainPanel.ResumeLayout(false);
            _contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
