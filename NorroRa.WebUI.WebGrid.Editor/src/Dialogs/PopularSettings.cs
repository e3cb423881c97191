/*
 * Shows a chosen set of grid layout options in a scrolling feature pane, with a link that swaps in
 * a full PropertyGrid. OnInitialized must run first: it gets the grid through Helper and hands its
 * LayoutSettings to the pane. OnLoad and OnShow then copy the current values into the pane.
 */
namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class PopularSettings : System.Windows.Forms.UserControl
	{
		private WebGrid _control;
		private LayoutSet _layout;
		/// <summary>
		/// True only while OnShow refreshes the pane.
		/// </summary>
		private bool _isLoading;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel _mainPanel;
		private System.Windows.Forms.LinkLabel _seeAllLink;
		private System.Windows.Forms.Panel _contentPanel;
		private FeaturePane _featurePane;

		/// <summary>
		/// When false, OnShow skips refreshing the pane.
		/// </summary>
		private bool _viewDesigner = true;

		public PopularSettings()
		{
			InitializeComponent();
		}

		public void OnInitialized(UserControl rootForm)
		{
			_control = Helper.GetDesignControl(rootForm);
			_layout = _control.LayoutSettings;
			// Must happen before OnShow, since ReflectValues works on this object.
			_featurePane._object = _layout;
		}

		public void OnLoad()
		{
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
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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
			FeatureItem featureItem12 = new FeatureItem();
			FeatureItem featureItem13 = new FeatureItem();
			Feature feature2 = new Feature();
			FeatureItem featureItem14 = new FeatureItem();
			FeatureItem featureItem15 = new FeatureItem();
			FeatureItem featureItem16 = new FeatureItem();
			FeatureItem featureItem17 = new FeatureItem();
			Feature feature3 = new Feature();
			FeatureItem featureItem18 = new FeatureItem();
			FeatureItem featureItem19 = new FeatureItem();
			FeatureItem featureItem20 = new FeatureItem();
			FeatureItem featureItem21 = new FeatureItem();
			Feature feature4 = new Feature();
			FeatureItem featureItem22 = new FeatureItem();
			FeatureItem featureItem23 = new FeatureItem();
			FeatureItem featureItem24 = new FeatureItem();
			FeatureItem featureItem25 = new FeatureItem();
			FeatureItem featureItem26 = new FeatureItem();
			Feature feature5 = new Feature();
			FeatureItem featureItem27 = new FeatureItem();
			FeatureItem featureItem28 = new FeatureItem();
			FeatureItem featureItem29 = new FeatureItem();
			Feature feature6 = new Feature();
			FeatureItem featureItem30 = new FeatureItem();
			FeatureItem featureItem31 = new FeatureItem();
			FeatureItem featureItem32 = new FeatureItem();
			FeatureItem featureItem33 = new FeatureItem();
			_mainPanel = new System.Windows.Forms.Panel();
			_contentPanel = new System.Windows.Forms.Panel();
			_featurePane = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeaturePane();
			_seeAllLink = new System.Windows.Forms.LinkLabel();
			_mainPanel.SuspendLayout();
			_contentPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _mainPanel
			// 
			this._mainPanel.Controls.Add(_contentPanel);
			this._mainPanel.Controls.Add(_seeAllLink);
			this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._mainPanel.Location = new System.Drawing.Point(0, 0);
			this._mainPanel.Name = "_mainPanel";
			this._mainPanel.Size = new System.Drawing.Size(420, 237);
			this._mainPanel.TabIndex = 2;
			// 
			// _contentPanel
			// 
			this._contentPanel.AutoScroll = true;
			this._contentPanel.Controls.Add(this._featurePane);
			this._contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._contentPanel.Location = new System.Drawing.Point(0, 0);
			this._contentPanel.Name = "_contentPanel";
			this._contentPanel.Size = new System.Drawing.Size(420, 218);
			this._contentPanel.TabIndex = 4;
			// 
			// _featurePane
			// 
			this._featurePane.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			feature1.ContentHeight = 180;
			feature1.HeaderText = "Main Features";
			featureItem1.Description = "Allow Add New";
			featureItem1.Hints = null;
			featureItem1.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem1.IsTriState = true;
			featureItem1.Object = null;
			featureItem1.PropertyName = "AllowAddNew";
			featureItem1.RadioSelectorHeight = 0;
			featureItem1.SupportImages = false;
			featureItem1.TextboxWidth = 0;
			featureItem2.Description = "Allow Editing";
			featureItem2.Hints = null;
			featureItem2.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem2.IsTriState = true;
			featureItem2.Object = null;
			featureItem2.PropertyName = "AllowEdit";
			featureItem2.RadioSelectorHeight = 0;
			featureItem2.SupportImages = false;
			featureItem2.TextboxWidth = 0;
			featureItem3.Description = "Allow Delete";
			featureItem3.Hints = null;
			featureItem3.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem3.IsTriState = true;
			featureItem3.Object = null;
			featureItem3.PropertyName = "AllowDelete";
			featureItem3.RadioSelectorHeight = 0;
			featureItem3.SupportImages = false;
			featureItem3.TextboxWidth = 0;
			featureItem4.Description = "Allow Sorting";
			featureItem4.Hints = null;
			featureItem4.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem4.IsTriState = true;
			featureItem4.Object = null;
			featureItem4.PropertyName = "AllowSorting";
			featureItem4.RadioSelectorHeight = 0;
			featureItem4.SupportImages = false;
			featureItem4.TextboxWidth = 0;
			featureItem5.Description = "Allow Grouping";
			featureItem5.Hints = null;
			featureItem5.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem5.IsTriState = true;
			featureItem5.Object = null;
			featureItem5.PropertyName = "AllowGrouping";
			featureItem5.RadioSelectorHeight = 0;
			featureItem5.SupportImages = false;
			featureItem5.TextboxWidth = 0;
			featureItem6.Description = "Allow Exporting";
			featureItem6.Hints = null;
			featureItem6.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem6.IsTriState = true;
			featureItem6.Object = null;
			featureItem6.PropertyName = "AllowExport";
			featureItem6.RadioSelectorHeight = 0;
			featureItem6.SupportImages = false;
			featureItem6.TextboxWidth = 0;
			featureItem7.Description = "Allow Filtering";
			featureItem7.Hints = null;
			featureItem7.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem7.IsTriState = true;
			featureItem7.Object = null;
			featureItem7.PropertyName = "AllowFilter";
			featureItem7.RadioSelectorHeight = 0;
			featureItem7.SupportImages = false;
			featureItem7.TextboxWidth = 0;
			featureItem8.Description = "Allow Column Freezing";
			featureItem8.Hints = null;
			featureItem8.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem8.IsTriState = true;
			featureItem8.Object = null;
			featureItem8.PropertyName = "AllowColumnFreezing";
			featureItem8.RadioSelectorHeight = 0;
			featureItem8.SupportImages = false;
			featureItem8.TextboxWidth = 0;
			featureItem9.Description = "Allow Column Moving";
			featureItem9.Hints = null;
			featureItem9.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem9.IsTriState = true;
			featureItem9.Object = null;
			featureItem9.PropertyName = "AllowColumnMove";
			featureItem9.RadioSelectorHeight = 0;
			featureItem9.SupportImages = false;
			featureItem9.TextboxWidth = 0;
			featureItem10.Description = "Allow Column Sizing";
			featureItem10.Hints = null;
			featureItem10.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem10.IsTriState = true;
			featureItem10.Object = null;
			featureItem10.PropertyName = "AllowColumnSizing";
			featureItem10.RadioSelectorHeight = 0;
			featureItem10.SupportImages = false;
			featureItem10.TextboxWidth = 0;
			featureItem11.Description = "Allow Column Selection";
			featureItem11.Hints = null;
			featureItem11.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem11.IsTriState = true;
			featureItem11.Object = null;
			featureItem11.PropertyName = "AllowSelectColumns";
			featureItem11.RadioSelectorHeight = 0;
			featureItem11.SupportImages = false;
			featureItem11.TextboxWidth = 0;
			featureItem12.Description = "Allow Context Menu";
			featureItem12.Hints = null;
			featureItem12.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem12.IsTriState = false;
			featureItem12.Object = null;
			featureItem12.PropertyName = "AllowContextMenu";
			featureItem12.RadioSelectorHeight = 0;
			featureItem12.SupportImages = false;
			featureItem12.TextboxWidth = 0;
			featureItem13.Description = "Enable Hierarchical Display";
			featureItem13.Hints = null;
			featureItem13.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem13.IsTriState = false;
			featureItem13.Object = null;
			featureItem13.PropertyName = "Hierarchical";
			featureItem13.RadioSelectorHeight = 0;
			featureItem13.SupportImages = false;
			featureItem13.TextboxWidth = 0;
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
			feature1.Items.Add(featureItem12);
			feature1.Items.Add(featureItem13);
			feature1.UseTwoColumnsLayout = true;
			feature2.ContentHeight = 100;
			feature2.HeaderText = "Layout";
			featureItem14.Description = "Automatically resize all columns to fit into Grid’s width";
			featureItem14.Hints = null;
			featureItem14.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem14.IsTriState = false;
			featureItem14.Object = null;
			featureItem14.PropertyName = "AutoFitColumns";
			featureItem14.RadioSelectorHeight = 0;
			featureItem14.SupportImages = false;
			featureItem14.TextboxWidth = 0;
			featureItem15.Description = "Automatically resize WebGrid to fit available width";
			featureItem15.Hints = null;
			featureItem15.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem15.IsTriState = false;
			featureItem15.Object = null;
			featureItem15.PropertyName = "AutoWidth";
			featureItem15.RadioSelectorHeight = 0;
			featureItem15.SupportImages = false;
			featureItem15.TextboxWidth = 0;
			featureItem16.Description = "Automatically resize WebGrid to fit available height";
			featureItem16.Hints = null;
			featureItem16.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem16.IsTriState = false;
			featureItem16.Object = null;
			featureItem16.PropertyName = "AutoHeight";
			featureItem16.RadioSelectorHeight = 0;
			featureItem16.SupportImages = false;
			featureItem16.TextboxWidth = 0;
			featureItem17.Description = "Hide columns when they are grouped";
			featureItem17.Hints = null;
			featureItem17.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem17.IsTriState = true;
			featureItem17.Object = null;
			featureItem17.PropertyName = "HideColumnsWhenGrouped";
			featureItem17.RadioSelectorHeight = 0;
			featureItem17.SupportImages = false;
			featureItem17.TextboxWidth = 0;
			feature2.Items.Add(featureItem14);
			feature2.Items.Add(featureItem15);
			feature2.Items.Add(featureItem16);
			feature2.Items.Add(featureItem17);
			feature2.UseTwoColumnsLayout = false;
			feature3.ContentHeight = 200;
			feature3.HeaderText = "Navigation";
			featureItem18.Description = "Action when cell is clicked:";
			featureItem18.Hints = null;
			featureItem18.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem18.IsTriState = false;
			featureItem18.Object = null;
			featureItem18.PropertyName = "CellClickAction";
			featureItem18.RadioSelectorHeight = 0;
			featureItem18.SupportImages = false;
			featureItem18.TextboxWidth = 0;
			featureItem19.Description = "Highlight type for selected row:";
			featureItem19.Hints = null;
			featureItem19.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem19.IsTriState = false;
			featureItem19.Object = null;
			featureItem19.PropertyName = "RowHighlightType";
			featureItem19.RadioSelectorHeight = 0;
			featureItem19.SupportImages = false;
			featureItem19.TextboxWidth = 0;
			featureItem20.Description = "Action when selected row is changed:";
			featureItem20.Hints = null;
			featureItem20.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem20.IsTriState = false;
			featureItem20.Object = null;
			featureItem20.PropertyName = "RowChangedAction";
			featureItem20.RadioSelectorHeight = 0;
			featureItem20.SupportImages = false;
			featureItem20.TextboxWidth = 0;
			featureItem21.Description = "Keystroke for applying filters:";
			featureItem21.Hints = null;
			featureItem21.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem21.IsTriState = false;
			featureItem21.Object = null;
			featureItem21.PropertyName = "ApplyFiltersKey";
			featureItem21.RadioSelectorHeight = 0;
			featureItem21.SupportImages = false;
			featureItem21.TextboxWidth = 0;
			feature3.Items.Add(featureItem18);
			feature3.Items.Add(featureItem19);
			feature3.Items.Add(featureItem20);
			feature3.Items.Add(featureItem21);
			feature3.UseTwoColumnsLayout = false;
			feature4.ContentHeight = 180;
			feature4.HeaderText = "Editing";
			featureItem22.Description = "Display verbose information in status bar during editing";
			featureItem22.Hints = null;
			featureItem22.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem22.IsTriState = false;
			featureItem22.Object = null;
			featureItem22.PropertyName = "VerboseEditingInformation";
			featureItem22.RadioSelectorHeight = 0;
			featureItem22.SupportImages = false;
			featureItem22.TextboxWidth = 0;
			featureItem23.Description = "Activate edit mode on single click";
			featureItem23.Hints = null;
			featureItem23.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem23.IsTriState = false;
			featureItem23.Object = null;
			featureItem23.PropertyName = "EditOnClick";
			featureItem23.RadioSelectorHeight = 0;
			featureItem23.SupportImages = false;
			featureItem23.TextboxWidth = 0;
			featureItem24.Description = "Reset new row values when an error occurred during insert operation.";
			featureItem24.Hints = null;
			featureItem24.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem24.IsTriState = false;
			featureItem24.Object = null;
			featureItem24.PropertyName = "ResetNewRowValuesOnError";
			featureItem24.RadioSelectorHeight = 0;
			featureItem24.SupportImages = false;
			featureItem24.TextboxWidth = 0;
			featureItem25.Description = "Action when the new row lost its focus ";
			featureItem25.Hints = null;
			featureItem25.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem25.IsTriState = false;
			featureItem25.Object = null;
			featureItem25.PropertyName = "NewRowLostFocusAction";
			featureItem25.RadioSelectorHeight = 0;
			featureItem25.SupportImages = false;
			featureItem25.TextboxWidth = 0;
			featureItem26.Description = "Action when the row lost its focus ";
			featureItem26.Hints = null;
			featureItem26.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem26.IsTriState = false;
			featureItem26.Object = null;
			featureItem26.PropertyName = "RowLostFocusAction";
			featureItem26.RadioSelectorHeight = 0;
			featureItem26.SupportImages = false;
			featureItem26.TextboxWidth = 0;
			feature4.Items.Add(featureItem22);
			feature4.Items.Add(featureItem23);
			feature4.Items.Add(featureItem24);
			feature4.Items.Add(featureItem25);
			feature4.Items.Add(featureItem26);
			feature4.UseTwoColumnsLayout = false;
			feature5.ContentHeight = 130;
			feature5.HeaderText = "Paging";
			featureItem27.Description = "Paging Mode:";
			featureItem27.Hints = null;
			featureItem27.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem27.IsTriState = false;
			featureItem27.Object = null;
			featureItem27.PropertyName = "PagingMode";
			featureItem27.RadioSelectorHeight = 0;
			featureItem27.SupportImages = false;
			featureItem27.TextboxWidth = 0;
			featureItem28.Description = "The virtual load mode, when Paging is set to Virtual Load:";
			featureItem28.Hints = null;
			featureItem28.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
			featureItem28.IsTriState = false;
			featureItem28.Object = null;
			featureItem28.PropertyName = "VirtualLoadMode";
			featureItem28.RadioSelectorHeight = 0;
			featureItem28.SupportImages = false;
			featureItem28.TextboxWidth = 0;
			featureItem29.Description = "The paging size for virtual load";
			featureItem29.Hints = null;
			featureItem29.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem29.IsTriState = false;
			featureItem29.Object = null;
			featureItem29.PropertyName = "VirtualPageSize";
			featureItem29.RadioSelectorHeight = 0;
			featureItem29.SupportImages = false;
			featureItem29.TextboxWidth = 30;
			feature5.Items.Add(featureItem27);
			feature5.Items.Add(featureItem28);
			feature5.Items.Add(featureItem29);
			feature5.UseTwoColumnsLayout = false;
			feature6.ContentHeight = 130;
			feature6.HeaderText = "Column Freezing";
			featureItem30.Description = "Enable AbsoluteScrolling™";
			featureItem30.Hints = null;
			featureItem30.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem30.IsTriState = false;
			featureItem30.Object = null;
			featureItem30.PropertyName = "FreezePaneSettings.AbsoluteScrolling";
			featureItem30.RadioSelectorHeight = 0;
			featureItem30.SupportImages = false;
			featureItem30.TextboxWidth = 0;
			featureItem31.Description = "Allow user to perform column freezing and unfreezing at runtime";
			featureItem31.Hints = null;
			featureItem31.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
			featureItem31.IsTriState = false;
			featureItem31.Object = null;
			featureItem31.PropertyName = "FreezePaneSettings.ShowInContextMenu";
			featureItem31.RadioSelectorHeight = 0;
			featureItem31.SupportImages = false;
			featureItem31.TextboxWidth = 0;
			featureItem32.Description = "Number of columns to freeze initially ";
			featureItem32.Hints = null;
			featureItem32.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem32.IsTriState = false;
			featureItem32.Object = null;
			featureItem32.PropertyName = "FreezePaneSettings.ActiveFrozenColumns";
			featureItem32.RadioSelectorHeight = 0;
			featureItem32.SupportImages = false;
			featureItem32.TextboxWidth = 20;
			featureItem33.Description = "Maximum number of columns allowed to freeze ";
			featureItem33.Hints = null;
			featureItem33.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
			featureItem33.IsTriState = false;
			featureItem33.Object = null;
			featureItem33.PropertyName = "FreezePaneSettings.MaxFrozenColumns";
			featureItem33.RadioSelectorHeight = 0;
			featureItem33.SupportImages = false;
			featureItem33.TextboxWidth = 20;
			feature6.Items.Add(featureItem30);
			feature6.Items.Add(featureItem31);
			feature6.Items.Add(featureItem32);
			feature6.Items.Add(featureItem33);
			feature6.UseTwoColumnsLayout = false;
			_featurePane.Features.Add(feature1);
			_featurePane.Features.Add(feature2);
			_featurePane.Features.Add(feature3);
			_featurePane.Features.Add(feature4);
			_featurePane.Features.Add(feature5);
			_featurePane.Features.Add(feature6);
			this._featurePane.Location = new System.Drawing.Point(3, 2);
			this._featurePane.Name = "_featurePane";
			this._featurePane.Size = new System.Drawing.Size(415, 1090);
			this._featurePane.TabIndex = 0;
			// 
			// _seeAllLink
			// 
			this._seeAllLink.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this._seeAllLink.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._seeAllLink.LinkColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(21)), ((System.Byte)(110)));
			this._seeAllLink.Location = new System.Drawing.Point(0, 218);
			this._seeAllLink.Name = "_seeAllLink";
			this._seeAllLink.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this._seeAllLink.Size = new System.Drawing.Size(420, 19);
			this._seeAllLink.TabIndex = 3;
			this._seeAllLink.TabStop = true;
			this._seeAllLink.Text = "See all properties";
			this._seeAllLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SeeAllLink_LinkClicked);
			// 
			// PopularSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(_mainPanel);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "PopularSettings";
			this.Size = new System.Drawing.Size(420, 237);
			this.Load += new System.EventHandler(this.PopularSettings_Load);
			this._mainPanel.ResumeLayout(false);
			this._contentPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private void PopularSettings_Load(object sender, System.EventArgs e)
		{

		}

		private void SeeAllLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			PropertyGrid grid = new PropertyGrid();
			grid.Dock = DockStyle.Fill;
			grid.SelectedObject = _layout;
			grid.PropertySort = PropertySort.Alphabetical;

			// Hiding the link as well means it can be clicked only once, so only one grid is ever
			// added.
			_contentPanel.Visible = false;
			_seeAllLink.Visible = false;

			_mainPanel.Controls.Add(grid);
		}
	}
}
