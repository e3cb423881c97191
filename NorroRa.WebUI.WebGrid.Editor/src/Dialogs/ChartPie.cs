/*
 * Edits the pie-series settings of the design-time grid through a FeaturePane whose items bind by
 * property name to _control.ChartSettings.SeriesPieSettings.Settings. OnLoad anchors the control,
 * OnInitialized resolves the grid and hands that settings object to the pane, and OnShow asks the
 * pane to reflect the current values. A link can swap the pane for a PropertyGrid over the same
 * settings object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	public class ChartPie : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel _mainPanel;
		private System.Windows.Forms.Panel _contentPanel;
		internal NorroRa.WebUI.WebGrid.WebGrid _originalControl;
		internal System.Windows.Forms.LinkLabel _currentLink;
		private System.Windows.Forms.LinkLabel _seeAllLink;
		internal System.Collections.Generic.List<System.Windows.Forms.UserControl> _loadedDialogs = new System.Collections.Generic.List<System.Windows.Forms.UserControl>();
		internal WebGridCustomEditorCollection _customEditors = new WebGridCustomEditorCollection();
		
		private NorroRa.WebUI.WebGrid.WebGrid _control;
		private bool _isLoading = false;
		private bool _viewDesigner = true;
		private NorroRa.WebUI.WebGrid.Editor.Dialogs.FeaturePane _featurePane;
		private System.ComponentModel.IContainer components;
		
		public ChartPie()
		{
			InitializeComponent();
			// The link starts hidden, and nothing in this class makes it visible again, so the
			// PropertyGrid view stays out of reach from here.
			_seeAllLink.Visible = false;
		}

		public void OnInitialized(System.Windows.Forms.UserControl rootForm)
		{	
			_control = Helper.GetDesignControl(rootForm);
			
			_featurePane._object = _control.ChartSettings.SeriesPieSettings.Settings;
		}
		
		public void OnLoad()
		{	
			this.Anchor = (System.Windows.Forms.AnchorStyles.Top | 
				System.Windows.Forms.AnchorStyles.Bottom | 
				System.Windows.Forms.AnchorStyles.Left | 
				System.Windows.Forms.AnchorStyles.Right);
			
			// Initialization runs before OnShow so the pane already holds the settings object when
			// it reflects values.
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

		/// <summary>
		/// Builds a fresh PropertyGrid over the same settings object, hides the pane and the link,
		/// and fills _mainPanel with the grid.
		/// </summary>
		private void _seeAllLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			PropertyGrid propGrid = new PropertyGrid();
			propGrid.Dock = DockStyle.Fill;
			propGrid.SelectedObject = _control.ChartSettings.SeriesPieSettings.Settings;
			propGrid.PropertySort = PropertySort.Alphabetical;
			_contentPanel.Visible = false;
			_seeAllLink.Visible = false;
			_mainPanel.Controls.Add(propGrid);
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		
		private void InitializeComponent()
		{
			NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature1 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem1 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem2 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem3 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem4 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem5 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem6 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem7 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();

			NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature2 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem8 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem9 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();

			NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature3 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem10 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem11 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();

			NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature4 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem12 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem13 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem14 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem15 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem16 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();

			NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature5 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem17 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem18 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem19 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem20 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem21 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			_mainPanel = new System.Windows.Forms.Panel();
			_contentPanel = new System.Windows.Forms.Panel();
			_featurePane = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeaturePane();
			_seeAllLink = new System.Windows.Forms.LinkLabel();
			_mainPanel.SuspendLayout();
			_contentPanel.SuspendLayout();
			base.SuspendLayout();
			_mainPanel.Controls.Add(_contentPanel);
			_mainPanel.Controls.Add(_seeAllLink);
			_mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			_mainPanel.Location = new System.Drawing.Point(0, 0);
			_mainPanel.Name = "_mainPanel";
			_mainPanel.Size = new System.Drawing.Size(530, 400);
			_mainPanel.TabIndex = 5;
			_contentPanel.AutoScroll = true;
			_contentPanel.Controls.Add(_featurePane);
			_contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			_contentPanel.Location = new System.Drawing.Point(0, 0);
			_contentPanel.Name = "_contentPanel";
			_contentPanel.Size = new System.Drawing.Size(530, 381);
			_contentPanel.TabIndex = 6;
			_featurePane.Dock = System.Windows.Forms.DockStyle.Top;
			feature1.ContentHeight = 200;
			feature1.HeaderText = "Series Pie";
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
			featureItem2.Description = "Radius";
			featureItem2.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem2.Hints = null;
			featureItem2.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem2.IsTriState = false;
			featureItem2.Object = null;
			featureItem2.PropertyName = "Radius";
			featureItem2.RadioSelectorHeight = 0;
			featureItem2.SupportImages = false;
			featureItem2.TextboxWidth = 30;
			featureItem3.Description = "Clockwise Direction";
			featureItem3.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem3.Hints = null;
			featureItem3.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem3.IsTriState = false;
			featureItem3.Object = null;
			featureItem3.PropertyName = "ClockwiseDirection";
			featureItem3.RadioSelectorHeight = 0;
			featureItem3.SupportImages = false;
			featureItem3.TextboxWidth = 0;
			featureItem4.Description = "Begin Angle";
			featureItem4.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem4.Hints = null;
			featureItem4.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem4.IsTriState = false;
			featureItem4.Object = null;
			featureItem4.PropertyName = "BeginAngle";
			featureItem4.RadioSelectorHeight = 0;
			featureItem4.SupportImages = false;
			featureItem4.TextboxWidth = 30;
			featureItem5.Description = "Total Angle";
			featureItem5.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem5.Hints = null;
			featureItem5.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem5.IsTriState = false;
			featureItem5.Object = null;
			featureItem5.PropertyName = "TotalAngle";
			featureItem5.RadioSelectorHeight = 0;
			featureItem5.SupportImages = false;
			featureItem5.TextboxWidth = 30;
			featureItem6.Description = "Explosion Mode";
			featureItem6.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem6.Hints = null;
			featureItem6.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem6.IsTriState = false;
			featureItem6.Object = null;
			featureItem6.PropertyName = "ExplodeMode";
			featureItem6.RadioSelectorHeight = 0;
			featureItem6.SupportImages = false;
			featureItem6.TextboxWidth = 0;
			featureItem7.Description = "Explosion Length";
			featureItem7.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem7.Hints = null;
			featureItem7.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem7.IsTriState = false;
			featureItem7.Object = null;
			featureItem7.PropertyName = "Explosion";
			featureItem7.RadioSelectorHeight = 0;
			featureItem7.SupportImages = false;
			featureItem7.TextboxWidth = 30;
			feature1.Items.Add(featureItem1);
			feature1.Items.Add(featureItem2);
			feature1.Items.Add(featureItem3);
			feature1.Items.Add(featureItem4);
			feature1.Items.Add(featureItem5);
			feature1.Items.Add(featureItem6);
			feature1.Items.Add(featureItem7);
			feature1.UseTwoColumnsLayout = false;
			feature2.ContentHeight = 80;
			feature2.HeaderText = "Pie Style";
			featureItem8.Description = "Pie Style";
			featureItem8.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem8.Hints = null;
			featureItem8.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem8.IsTriState = false;
			featureItem8.Object = null;
			featureItem8.PropertyName = "PieStyle";
			featureItem8.RadioSelectorHeight = 0;
			featureItem8.SupportImages = false;
			featureItem8.TextboxWidth = 0;
			featureItem9.Description = "Pie Edge Percent";
			featureItem9.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem9.Hints = "Edge percent for smooth edge pie.";
			featureItem9.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem9.IsTriState = false;
			featureItem9.Object = null;
			featureItem9.PropertyName = "PieEdgePercent";
			featureItem9.RadioSelectorHeight = 0;
			featureItem9.SupportImages = false;
			featureItem9.TextboxWidth = 30;
			feature2.Items.Add(featureItem8);
			feature2.Items.Add(featureItem9);
			feature2.UseTwoColumnsLayout = false;
			feature3.ContentHeight = 80;
			feature3.HeaderText = "Series Legend";
			featureItem10.Description = "Legend Formatting";
			featureItem10.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem10.Hints = "Predefined keywords: <label>, <value>, <percent>, <total>";
			featureItem10.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem10.IsTriState = false;
			featureItem10.Object = null;
			featureItem10.PropertyName = "SeriesLegend.Format";
			featureItem10.RadioSelectorHeight = 0;
			featureItem10.SupportImages = false;
			featureItem10.TextboxWidth = 200;
			featureItem11.Description = "LegendMode";
			featureItem11.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem11.Hints = null;
			featureItem11.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem11.IsTriState = false;
			featureItem11.Object = null;
			featureItem11.PropertyName = "SeriesLegend.Mode";
			featureItem11.RadioSelectorHeight = 0;
			featureItem11.SupportImages = false;
			featureItem11.TextboxWidth = 0;
			feature3.Items.Add(featureItem10);
			feature3.Items.Add(featureItem11);
			feature3.UseTwoColumnsLayout = false;
			feature4.ContentHeight = 160;
			feature4.HeaderText = "Data Label";
			featureItem12.Description = "Show Data Label";
			featureItem12.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem12.Hints = null;
			featureItem12.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem12.IsTriState = false;
			featureItem12.Object = null;
			featureItem12.PropertyName = "DataLabelStyle.Visible";
			featureItem12.RadioSelectorHeight = 0;
			featureItem12.SupportImages = false;
			featureItem12.TextboxWidth = 0;
			featureItem13.Description = "Data Label Formatting";
			featureItem13.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem13.Hints = "Predefined keywords: <label>, <value>, <percent>, <total>";
			featureItem13.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem13.IsTriState = false;
			featureItem13.Object = null;
			featureItem13.PropertyName = "DataLabelStyle.Format";
			featureItem13.RadioSelectorHeight = 0;
			featureItem13.SupportImages = false;
			featureItem13.TextboxWidth = 200;
			featureItem14.Description = "Vertical Alignment";
			featureItem14.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem14.Hints = null;
			featureItem14.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem14.IsTriState = false;
			featureItem14.Object = null;
			featureItem14.PropertyName = "DataLabelStyle.VerticalAlign";
			featureItem14.RadioSelectorHeight = 0;
			featureItem14.SupportImages = false;
			featureItem14.TextboxWidth = 0;
			featureItem15.Description = "Arrow Length";
			featureItem15.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem15.Hints = null;
			featureItem15.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem15.IsTriState = false;
			featureItem15.Object = null;
			featureItem15.PropertyName = "DataLabelStyle.ArrowLength";
			featureItem15.RadioSelectorHeight = 0;
			featureItem15.SupportImages = false;
			featureItem15.TextboxWidth = 30;
			featureItem16.Description = "Arrow Pointer Length";
			featureItem16.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem16.Hints = null;
			featureItem16.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem16.IsTriState = false;
			featureItem16.Object = null;
			featureItem16.PropertyName = "DataLabelStyle.ArrowPointerLength";
			featureItem16.RadioSelectorHeight = 0;
			featureItem16.SupportImages = false;
			featureItem16.TextboxWidth = 30;
			feature4.Items.Add(featureItem12);
			feature4.Items.Add(featureItem13);
			feature4.Items.Add(featureItem14);
			feature4.Items.Add(featureItem15);
			feature4.Items.Add(featureItem16);
			feature4.UseTwoColumnsLayout = false;
			feature5.ContentHeight = 360;
			feature5.HeaderText = "Interactivity";
			featureItem17.Description = "Enable interactivity style";
			featureItem17.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem17.Hints = "By enabling this you can show tooltip and attach event handler when user click on the chart object.";
			featureItem17.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem17.IsTriState = false;
			featureItem17.Object = null;
			featureItem17.PropertyName = "InteractiveStyle.Enabled";
			featureItem17.RadioSelectorHeight = 0;
			featureItem17.SupportImages = false;
			featureItem17.TextboxWidth = 0;
			featureItem18.Description = "Tooltip Formatting";
			featureItem18.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem18.Hints = "Predefined keywords: <label>, <value>, <percent>, <total>";
			featureItem18.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem18.IsTriState = false;
			featureItem18.Object = null;
			featureItem18.PropertyName = "InteractiveStyle.ToolTip";
			featureItem18.RadioSelectorHeight = 0;
			featureItem18.SupportImages = false;
			featureItem18.TextboxWidth = 200;
			featureItem19.Description = "Cursor Type";
			featureItem19.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			featureItem19.Hints = null;
			featureItem19.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem19.IsTriState = false;
			featureItem19.Object = null;
			featureItem19.PropertyName = "InteractiveStyle.CursorType";
			featureItem19.RadioSelectorHeight = 150;
			featureItem19.SupportImages = false;
			featureItem19.TextboxWidth = 0;
			featureItem20.Description = "OnMouseOver";
			featureItem20.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem20.Hints = null;
			featureItem20.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem20.IsTriState = false;
			featureItem20.Object = null;
			featureItem20.PropertyName = "InteractiveStyle.OnMouseOver";
			featureItem20.RadioSelectorHeight = 0;
			featureItem20.SupportImages = false;
			featureItem20.TextboxWidth = 200;
			featureItem21.Description = "OnMouseOut";
			featureItem21.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem21.Hints = null;
			featureItem21.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem21.IsTriState = false;
			featureItem21.Object = null;
			featureItem21.PropertyName = "InteractiveStyle.OnMouseOut";
			featureItem21.RadioSelectorHeight = 0;
			featureItem21.SupportImages = false;
			featureItem21.TextboxWidth = 200;
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem22 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			featureItem22.Description = "OnClick";
			featureItem22.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem22.Hints = null;
			featureItem22.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem22.IsTriState = false;
			featureItem22.Object = null;
			featureItem22.PropertyName = "InteractiveStyle.OnClick";
			featureItem22.RadioSelectorHeight = 0;
			featureItem22.SupportImages = false;
			featureItem22.TextboxWidth = 200;
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem23 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			featureItem23.Description = "OnDoubleClick";
			featureItem23.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem23.Hints = null;
			featureItem23.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem23.IsTriState = false;
			featureItem23.Object = null;
			featureItem23.PropertyName = "InteractiveStyle.OnDoubleClick";
			featureItem23.RadioSelectorHeight = 0;
			featureItem23.SupportImages = false;
			featureItem23.TextboxWidth = 200;
			feature5.Items.Add(featureItem17);
			feature5.Items.Add(featureItem18);
			feature5.Items.Add(featureItem19);
			feature5.Items.Add(featureItem20);
			feature5.Items.Add(featureItem21);
			feature5.Items.Add(featureItem22);
			feature5.Items.Add(featureItem23);
			feature5.UseTwoColumnsLayout = false;
			_featurePane.Features.Add(feature1);
			_featurePane.Features.Add(feature2);
			_featurePane.Features.Add(feature3);
			_featurePane.Features.Add(feature4);
			_featurePane.Features.Add(feature5);
			_featurePane.Location = new System.Drawing.Point(0, 0);
			_featurePane.Name = "_featurePane";
			_featurePane.Size = new System.Drawing.Size(513, 1030);
			_featurePane.TabIndex = 0;
			_seeAllLink.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			_seeAllLink.Dock = System.Windows.Forms.DockStyle.Bottom;
			_seeAllLink.LinkColor = System.Drawing.Color.FromArgb(0, 21, 110);
			_seeAllLink.Location = new System.Drawing.Point(0, 381);
			_seeAllLink.Name = "_seeAllLink";
			_seeAllLink.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
			_seeAllLink.Size = new System.Drawing.Size(530, 19);
			_seeAllLink.TabIndex = 4;
			_seeAllLink.TabStop = true;
			_seeAllLink.Text = "See all properties";
			_seeAllLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(_seeAllLink_LinkClicked);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(_mainPanel);
			base.Name = "ChartPie";
			base.Size = new System.Drawing.Size(530, 400);
			_mainPanel.ResumeLayout(false);
			_contentPanel.ResumeLayout(false);
			base.ResumeLayout(false);
		}
		#endregion
	}
}
