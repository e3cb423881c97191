/*
 * Edits the grid's chart projection settings through a FeaturePane with two groups, predefined and
 * custom projection, each item bound by property name to
 * _control.ChartSettings.ProjectionSettings. OnLoad anchors the control to all four sides, then
 * OnInitialized sets the pane's object before OnShow reflects its values.
 */
using System;
using System.ComponentModel;

using System.Resources;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	public class ChartProjection : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel _contentPanel;
		internal NorroRa.WebUI.WebGrid.WebGrid _originalControl;
		internal System.Windows.Forms.LinkLabel _currentLink;
		
		private NorroRa.WebUI.WebGrid.WebGrid _control;
		private bool _isLoading = false;
		private bool _viewDesigner = true;
		private NorroRa.WebUI.WebGrid.Editor.Dialogs.FeaturePane _featurePane;
		private System.ComponentModel.IContainer components;
		
		public ChartProjection()
		{
			InitializeComponent();
		}

		public void OnInitialized(System.Windows.Forms.UserControl rootForm)
		{	
			_control = Helper.GetDesignControl(rootForm);
			
			_featurePane._object = _control.ChartSettings.ProjectionSettings;
		}
		
		public void OnLoad()
		{	
			this.Anchor = (System.Windows.Forms.AnchorStyles.Top | 
				System.Windows.Forms.AnchorStyles.Bottom | 
				System.Windows.Forms.AnchorStyles.Left | 
				System.Windows.Forms.AnchorStyles.Right);
			
			OnInitialized(this);
			OnShow();
		}

		public void OnShow()
		{		
			// _isLoading is true only while the pane reflects values into its inputs.
			_isLoading = true;

			if (_viewDesigner)
			{
				_featurePane.ReflectValues();
			}
			
			_isLoading = false;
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
		
		/// <summary>
		/// The pane is 780 high inside a 400-high panel with AutoScroll, so the two groups scroll
		/// vertically.
		/// </summary>
		private void InitializeComponent()
		{
			NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature1 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem1 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem2 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature2 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem3 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem4 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem5 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem6 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem7 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem8 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			_contentPanel = new System.Windows.Forms.Panel();
			_featurePane = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeaturePane();
			_contentPanel.SuspendLayout();
			base.SuspendLayout();
			_contentPanel.AutoScroll = true;
			_contentPanel.Controls.Add(_featurePane);
			_contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			_contentPanel.Location = new System.Drawing.Point(0, 0);
			_contentPanel.Name = "_contentPanel";
			_contentPanel.Size = new System.Drawing.Size(530, 400);
			_contentPanel.TabIndex = 2;
			_featurePane.Dock = System.Windows.Forms.DockStyle.Top;
			feature1.ContentHeight = 420;
			feature1.HeaderText = "Predefined Projection";
			featureItem1.Description = "Use Predefined Projection";
			featureItem1.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem1.Hints = null;
			featureItem1.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem1.IsTriState = false;
			featureItem1.Object = null;
			featureItem1.PropertyName = "UsePredefinedProjection";
			featureItem1.RadioSelectorHeight = 0;
			featureItem1.SupportImages = false;
			featureItem1.TextboxWidth = 0;
			featureItem2.Description = "Predefined Projection";
			featureItem2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			featureItem2.Hints = null;
			featureItem2.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem2.IsTriState = false;
			featureItem2.Object = null;
			featureItem2.PropertyName = "PredefinedProjection";
			featureItem2.RadioSelectorHeight = 380;
			featureItem2.SupportImages = false;
			featureItem2.TextboxWidth = 0;
			feature1.Items.Add(featureItem1);
			feature1.Items.Add(featureItem2);
			feature1.UseTwoColumnsLayout = false;
			feature2.ContentHeight = 300;
			feature2.HeaderText = "Custom Projection";
			featureItem3.Description = "Projection Type";
			featureItem3.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem3.Hints = null;
			featureItem3.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem3.IsTriState = false;
			featureItem3.Object = null;
			featureItem3.PropertyName = "ProjectionType";
			featureItem3.RadioSelectorHeight = 0;
			featureItem3.SupportImages = false;
			featureItem3.TextboxWidth = 0;
			featureItem4.Description = "Elevation";
			featureItem4.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem4.Hints = null;
			featureItem4.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem4.IsTriState = false;
			featureItem4.Object = null;
			featureItem4.PropertyName = "Elevation";
			featureItem4.RadioSelectorHeight = 0;
			featureItem4.SupportImages = false;
			featureItem4.TextboxWidth = 30;
			featureItem5.Description = "Perspective Angle";
			featureItem5.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem5.Hints = null;
			featureItem5.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem5.IsTriState = false;
			featureItem5.Object = null;
			featureItem5.PropertyName = "PerspectiveAngle";
			featureItem5.RadioSelectorHeight = 0;
			featureItem5.SupportImages = false;
			featureItem5.TextboxWidth = 30;
			featureItem6.Description = "Rotation";
			featureItem6.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem6.Hints = null;
			featureItem6.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem6.IsTriState = false;
			featureItem6.Object = null;
			featureItem6.PropertyName = "Rotation";
			featureItem6.RadioSelectorHeight = 0;
			featureItem6.SupportImages = false;
			featureItem6.TextboxWidth = 30;
			featureItem7.Description = "Viewer Rotation";
			featureItem7.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem7.Hints = null;
			featureItem7.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem7.IsTriState = false;
			featureItem7.Object = null;
			featureItem7.PropertyName = "ViewerRotation";
			featureItem7.RadioSelectorHeight = 0;
			featureItem7.SupportImages = false;
			featureItem7.TextboxWidth = 30;
			featureItem8.Description = "X Depth";
			featureItem8.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem8.Hints = null;
			featureItem8.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem8.IsTriState = false;
			featureItem8.Object = null;
			featureItem8.PropertyName = "XDepth";
			featureItem8.RadioSelectorHeight = 0;
			featureItem8.SupportImages = false;
			featureItem8.TextboxWidth = 30;
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem9 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			featureItem9.Description = "Y Depth";
			featureItem9.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem9.Hints = null;
			featureItem9.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem9.IsTriState = false;
			featureItem9.Object = null;
			featureItem9.PropertyName = "YDepth";
			featureItem9.RadioSelectorHeight = 0;
			featureItem9.SupportImages = false;
			featureItem9.TextboxWidth = 30;
			NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem10 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
			featureItem10.Description = "Zoom";
			featureItem10.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			featureItem10.Hints = null;
			featureItem10.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem10.IsTriState = false;
			featureItem10.Object = null;
			featureItem10.PropertyName = "Zoom";
			featureItem10.RadioSelectorHeight = 0;
			featureItem10.SupportImages = false;
			featureItem10.TextboxWidth = 30;
			feature2.Items.Add(featureItem3);
			feature2.Items.Add(featureItem4);
			feature2.Items.Add(featureItem5);
			feature2.Items.Add(featureItem6);
			feature2.Items.Add(featureItem7);
			feature2.Items.Add(featureItem8);
			feature2.Items.Add(featureItem9);
			feature2.Items.Add(featureItem10);
			feature2.UseTwoColumnsLayout = false;
			_featurePane.Features.Add(feature1);
			_featurePane.Features.Add(feature2);
			_featurePane.Location = new System.Drawing.Point(0, 0);
			_featurePane.Name = "_featurePane";
			_featurePane.Size = new System.Drawing.Size(513, 780);
			_featurePane.TabIndex = 0;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(_contentPanel);
			base.Name = "ChartProjection";
			base.Size = new System.Drawing.Size(530, 400);
			_contentPanel.ResumeLayout(false);
			base.ResumeLayout(false);
		}
		#endregion
	}
}
