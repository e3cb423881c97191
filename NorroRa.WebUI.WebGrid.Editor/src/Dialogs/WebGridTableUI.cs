/*
 * A user control that edits one WebGridTable through a feature pane. InitializeComponent fills the
 * pane with four groups of inputs: basic properties, row layout, preview row and self referencing.
 * Each input is bound to a property path on the table. The constructor points both _table and the
 * pane at the table, then attaches handlers by feature and item index: the row layout radio, the
 * column-set designer button and its enabled state, and the drop-down lists. AssignNewObject
 * points everything at another table, and ReflectValues hands off to the pane. The "See all
 * properties" link hides every sibling in the parent and shows the common properties viewer
 * instead.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using NorroRa.WebUI.WebGrid;
namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	public class WebGridTableUI : System.Windows.Forms.UserControl
	{
		#region Constructors
		/// <summary>
		/// The table and the handlers both reach into the pane's Features, which
		/// InitializeComponent creates. Assigning either before that call would find an empty pane.
		/// </summary>
		public WebGridTableUI(WebGridTable table)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			_table = table ;
			// setup feature pane for objectType
			_featurePane._object = table ;

			// register events
			_featurePane.Features[1].Items[0].ValueChanged += new EventHandler<ValueChangedEventArgs>(this.RowLayoutOption_ValueChanged) ;
			// These indexes follow the order Features and Items are added in InitializeComponent,
			// which must run first. Reordering features or items there silently rewires these
			// handlers to the wrong inputs.
			_featurePane.Features[1].Items[1].InitializeControl += new System.EventHandler(this.ColumnsetDesigner_InitializeControl) ;

			// QueryState sets the column-set button's enabled state from the table's current
			// RowLayout.
			_featurePane.Features[1].Items[1].QueryState += new System.EventHandler(this.ColumnsetDesigner_QueryState);
			// Features[2].Items[1] is the preview row's data member drop-down.
			_featurePane.Features[2].Items[1].InitializeDropDown += new System.EventHandler(this.DataMember_InitializeDropDown);
			_featurePane.Features[3].Items[1].InitializeDropDown += new System.EventHandler(this.DataMember_InitializeDropDown);
			// Features[3].Items[1] and Items[2] are the self-referencing child and parent data
			// members. They share one handler with the preview row item, so all three offer the
			// same list.
			_featurePane.Features[3].Items[2].InitializeDropDown += new System.EventHandler(this.DataMember_InitializeDropDown);
			// The expand column member lists the table's column names rather than data fields.
			_featurePane.Features[3].Items[3].InitializeDropDown += new System.EventHandler(this.ColumnMember_InitializeDropDown);	
		}
		#endregion

		#region Methods

		/// <summary>
		/// The handlers attached in the constructor stay attached. They read the table from the
		/// pane each time they run, so changing _featurePane._object here is enough to redirect
		/// them.
		/// </summary>
		internal void AssignNewObject( WebGridTable table ) 
		{
			_table = table ;
			_featurePane._object =  table ;

			// arrange objects
			foreach( NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature in _featurePane.Features ) 
			{
				// arrange references
				foreach( FeatureItem item in feature.Items ) 
				{
					// clean up item object
					item.ResetObject() ;
					// A radio selector keeps its own object reference, so it has to be pointed at
					// the new table as well.
					if( item.InputType == InputType.Radio ) 
					{
						((RadioSelector)item.InputControl)._currentObject = table ;
					}
					else if( item.InputType == InputType.Dropdown ) 
					{
						// Drop-down contents depend on the table's data member and columns, so
						// they are rebuilt for the new table.
						item.OnInitializeDropDown() ;
					}
				}
			}
		}

		/// <summary>
		/// Hands the call to the feature pane, which holds the same table as _table.
		/// </summary>
		internal void ReflectValues() 
		{
			_featurePane.ReflectValues() ;
		}


		private void DetermineTableContent() 
		{
			// All siblings are hidden first so exactly one view stays visible. A Parent is
			// required, and siblings must be named "WebGridTableUI" and "CommonPropertiesViewer";
			// otherwise the lookup returns null and setting Visible throws.
			Control.ControlCollection controls = Parent.Controls ;
			foreach( Control control in controls ) 
			{
				control.Visible = false ;
			}
			// _viewDesigner starts as true, so the common viewer is shown only after the link
			// handler has cleared it.
			if( _viewDesigner ) 
			{
				controls["WebGridTableUI"].Visible = true ;
			}
			else 
			{
                controls["CommonPropertiesViewer"].Visible = true;
			}
		}
#endregion

		#region Event handler
		private void WebGridTableUI_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// The flag must be cleared before DetermineTableContent runs, because that method reads it
		/// to choose the view. Nothing in this class sets it back to true.
		/// </summary>
		private void SeeAllLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			_viewDesigner = false ;
			DetermineTableContent() ;
		}


		#region column set designer 
		private void ColumnsetDesigner_InitializeControl(object sender, System.EventArgs e)
		{
			FeatureItem item = (FeatureItem)sender ;
			Panel panel = new Panel() ;
			Nevron.UI.WinForm.Controls.NButton button = new Nevron.UI.WinForm.Controls.NButton() ;
			button.Text = "Design ColumnSet..." ;
			button.Palette.Scheme = (Nevron.UI.WinForm.Controls.ColorScheme)27 ;
			// At x=220 with a width of 150, the button ends at 370, which is inside the pane's 425
			// width.
			button.Location = new System.Drawing.Point( 220, 0 ) ;
			button.Size = new System.Drawing.Size( 150, 22 ) ;
			// Bitmap(Type, string) loads a manifest resource whose name is prefixed by
			// WebGridEditor's namespace. The embedded file name must match this path.
			button.Image = new System.Drawing.Bitmap( typeof(WebGridEditor), "Dialogs.columnsetdesigner.ico" ) ;
			button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft ;
			button.TextImageRelation = TextImageRelation.ImageBeforeText ;
			button.Click += new EventHandler(this.ColumnSetDesignerButton_Click) ;
			button.Tag = item ;
			panel.Dock = DockStyle.Fill ;
			panel.Controls.Add( button ) ;
			// Replaces the custom item's input with a panel that hosts the button. The button's
			// Tag carries the item back to the click handler.
			item.InputControl = panel ;
		}

		private void ColumnSetDesignerButton_Click(object sender, System.EventArgs e)
		{
			Button button = (Button)sender ;
			FeatureItem item = (FeatureItem)button.Tag ;
			// The table is read from the pane rather than _table. AssignNewObject updates both, so
			// they point to the same table.
			NorroRa.WebUI.WebGrid.ColumnSetDesigner columnsetDesigner = new NorroRa.WebUI.WebGrid.ColumnSetDesigner( (WebGridTable) item._feature._group._pane._object ) ;
			// ShowDialog blocks until the designer window closes.
			DialogResult result = columnsetDesigner.ShowDialog() ;					
		}

		/// <summary>
		/// Example: while RowLayout is PlainColumn, the panel is disabled and so is the button it
		/// hosts. Once ColumnSet is chosen, the next query enables both.
		/// </summary>
		private void ColumnsetDesigner_QueryState(object sender, System.EventArgs e)
		{
			FeatureItem item = (FeatureItem)sender ;
			WebGridTable table = (WebGridTable) item._feature._group._pane._object ;
			// The designer button is usable only when the row layout is ColumnSet.
			item.InputControl.Enabled = table.RowLayout == RowLayoutMode.ColumnSet ;
		}


		private void RowLayoutOption_ValueChanged(object sender, ValueChangedEventArgs e)
		{
			FeatureItem item = (FeatureItem) sender ;
			// Any item whose PropertyName is not RowLayout is ignored.
			if( item.PropertyName == "RowLayout" ) 
			{
				// Items[1] is the column-set designer item in the same feature. Re-running its
				// state query keeps the button's enabled state in step with the radio choice.
				ColumnsetDesigner_QueryState( item._feature.Items[1] , EventArgs.Empty ) ;
			}
		}
		#endregion

		#region DataMember DropDown
		/// <summary>
		/// The sender is the only thing that tells the three drop-downs apart.
		/// </summary>
		private void DataMember_InitializeDropDown(object sender, System.EventArgs e)
		{
			FeatureItem item = (FeatureItem) sender ;
			NComboBox combo = (NComboBox)item.InputControl ;
			WebGridTable table = (WebGridTable) item._feature._group._pane._object ;
			// Cleared first so reopening the drop-down does not append duplicate entries.
			combo.Items.Clear() ;

			// The choices depend on table.DataMember. When AssignNewObject reruns this handler, a
			// table with a different DataMember gets a different list.
			Helper.FillDataField( this , table.DataMember , combo ) ;
		}

		private void ColumnMember_InitializeDropDown(object sender, System.EventArgs e)
		{
			FeatureItem item = (FeatureItem) sender ;
			NComboBox combo = (NComboBox)item.InputControl ;
			WebGridTable table = (WebGridTable) item._feature._group._pane._object ;
			combo.Items.Clear() ;

			// Offers column names from the table's own Columns; an empty collection leaves the
			// list empty.
			foreach( WebGridColumn column in table.Columns ) 
			{
				// Example: columns named Id and Name produce exactly two entries, in collection
				// order.
				combo.Items.Add( column.Name ) ;
			}
		}
		#endregion


		#region ViewName DropDown
		private void ViewName_InitializeDropDown(object sender, System.EventArgs e)
		{
			FeatureItem item = (FeatureItem) sender ;
			Nevron.UI.WinForm.Controls.NComboBox combo = (Nevron.UI.WinForm.Controls.NComboBox)item.InputControl ;
			combo.Items.Clear() ;

			Helper.FillViewName( this , combo ) ;
		}
		#endregion


		#endregion
		#region Clean up
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is released only on an explicit Dispose call. The finalizer path, where
			// disposing is false, leaves it alone.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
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
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem4 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem5 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem6 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature2 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem7 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.ImageOption imageOption1 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.ImageOption();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.ImageOption imageOption2 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.ImageOption();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem8 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature3 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem9 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem10 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem11 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem12 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature4 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem13 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem14 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem15 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem16 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem17 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem18 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem19 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
            this._contentPanel = new System.Windows.Forms.Panel();
            this._featurePane = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeaturePane();
            this._seeAllLink = new System.Windows.Forms.LinkLabel();
            this._mainPanel = new System.Windows.Forms.Panel();
            this._contentPanel.SuspendLayout();
            this._mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _contentPanel
            // 
            this._contentPanel.AutoScroll = true;
            this._contentPanel.Controls.Add(this._featurePane);
            this._contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._contentPanel.Location = new System.Drawing.Point(0, 0);
            this._contentPanel.Name = "_contentPanel";
            this._contentPanel.Size = new System.Drawing.Size(428, 386);
            this._contentPanel.TabIndex = 1;
            // 
            // _featurePane
            // 
            this._featurePane.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._featurePane.AutoScroll = true;
            feature1.ContentHeight = 150;
            feature1.HeaderText = "Basic Properties";
            featureItem1.Description = "";
            featureItem1.Hints = null;
            featureItem1.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
            featureItem1.IsTriState = false;
            featureItem1.Object = null;
            featureItem1.PropertyName = "Caption";
            featureItem1.RadioSelectorHeight = 0;
            featureItem1.SupportImages = false;
            featureItem1.TextboxWidth = 150;
            featureItem2.Description = "Caption Image";
            featureItem2.Hints = null;
            featureItem2.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
            featureItem2.IsTriState = false;
            featureItem2.Object = null;
            featureItem2.PropertyName = "CaptionImage";
            featureItem2.RadioSelectorHeight = 0;
            featureItem2.SupportImages = false;
            featureItem2.TextboxWidth = 150;
            featureItem3.Description = "Data Key Field";
            featureItem3.Hints = null;
            featureItem3.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
            featureItem3.IsTriState = false;
            featureItem3.Object = null;
            featureItem3.PropertyName = "DataKeyField";
            featureItem3.RadioSelectorHeight = 0;
            featureItem3.SupportImages = false;
            featureItem3.TextboxWidth = 150;
            featureItem4.Description = "Data Member";
            featureItem4.Hints = null;
            featureItem4.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
            featureItem4.IsTriState = false;
            featureItem4.Object = null;
            featureItem4.PropertyName = "DataMember";
            featureItem4.RadioSelectorHeight = 0;
            featureItem4.SupportImages = false;
            featureItem4.TextboxWidth = 150;
            featureItem5.Description = "NewRow Info Text";
            featureItem5.Hints = null;
            featureItem5.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
            featureItem5.IsTriState = false;
            featureItem5.Object = null;
            featureItem5.PropertyName = "NewRowInfoText";
            featureItem5.RadioSelectorHeight = 0;
            featureItem5.SupportImages = false;
            featureItem5.TextboxWidth = 250;
            featureItem6.Description = "Table Header Visible";
            featureItem6.Hints = null;
            featureItem6.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
            featureItem6.IsTriState = false;
            featureItem6.Object = null;
            featureItem6.PropertyName = "TableHeaderVisible";
            featureItem6.RadioSelectorHeight = 0;
            featureItem6.SupportImages = false;
            featureItem6.TextboxWidth = 0;
            feature1.Items.Add(featureItem1);
            feature1.Items.Add(featureItem2);
            feature1.Items.Add(featureItem3);
            feature1.Items.Add(featureItem4);
            feature1.Items.Add(featureItem5);
            feature1.Items.Add(featureItem6);
            feature2.ContentHeight = 200;
            feature2.HeaderText = "Row Layout";
            featureItem7.Description = "Determine how the rows and cells should be rendered.";
            featureItem7.Hints = null;
            imageOption1.Description = "Rows and cells are rendered in plain table style layout.";
            imageOption1.Image = "plaincolumn.png";
            imageOption1.OptionName = "PlainColumn";
            imageOption2.Description = "Multiple rows and multiple cells are combined to form a structured row.";
            imageOption2.Image = "columnset.png";
            imageOption2.OptionName = "ColumnSet";
            featureItem7.ImageOptions.Add(imageOption1);
            featureItem7.ImageOptions.Add(imageOption2);
            featureItem7.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
            featureItem7.IsTriState = false;
            featureItem7.Object = null;
            featureItem7.PropertyName = "RowLayout";
            featureItem7.RadioSelectorHeight = 160;
            featureItem7.SupportImages = true;
            featureItem7.TextboxWidth = 0;
            featureItem8.Description = null;
            featureItem8.Hints = null;
            featureItem8.InputControl = null;
            featureItem8.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Custom;
            featureItem8.IsTriState = false;
            featureItem8.Object = null;
            featureItem8.PropertyName = null;
            featureItem8.RadioSelectorHeight = 0;
            featureItem8.SupportImages = false;
            featureItem8.TextboxWidth = 0;
            feature2.Items.Add(featureItem7);
            feature2.Items.Add(featureItem8);
            feature3.ContentHeight = 100;
            feature3.HeaderText = "Preview Row";
            featureItem9.Description = "Enable Preview Row";
            featureItem9.Hints = null;
            featureItem9.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
            featureItem9.IsTriState = false;
            featureItem9.Object = null;
            featureItem9.PropertyName = "PreviewRowVisible";
            featureItem9.RadioSelectorHeight = 0;
            featureItem9.SupportImages = false;
            featureItem9.TextboxWidth = 0;
            featureItem10.Description = "Data Member";
            featureItem10.Hints = null;
            featureItem10.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Dropdown;
            featureItem10.IsTriState = false;
            featureItem10.Object = null;
            featureItem10.PropertyName = "PreviewRowSettings.DataMember";
            featureItem10.RadioSelectorHeight = 0;
            featureItem10.SupportImages = false;
            featureItem10.TextboxWidth = 150;
            featureItem11.Description = "Expandable";
            featureItem11.Hints = null;
            featureItem11.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
            featureItem11.IsTriState = false;
            featureItem11.Object = null;
            featureItem11.PropertyName = "PreviewRowSettings.Expandable";
            featureItem11.RadioSelectorHeight = 0;
            featureItem11.SupportImages = false;
            featureItem11.TextboxWidth = 0;
            featureItem12.Description = "Load data on demand";
            featureItem12.Hints = null;
            featureItem12.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
            featureItem12.IsTriState = false;
            featureItem12.Object = null;
            featureItem12.PropertyName = "PreviewRowSettings.LoadOnDemand";
            featureItem12.RadioSelectorHeight = 0;
            featureItem12.SupportImages = false;
            featureItem12.TextboxWidth = 0;
            feature3.Items.Add(featureItem9);
            feature3.Items.Add(featureItem10);
            feature3.Items.Add(featureItem11);
            feature3.Items.Add(featureItem12);
            feature4.ContentHeight = 220;
            feature4.HeaderText = "Self Referencing";
            featureItem13.Description = "Enable Self Referencing";
            featureItem13.Hints = null;
            featureItem13.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
            featureItem13.IsTriState = false;
            featureItem13.Object = null;
            featureItem13.PropertyName = "SelfReferencingSettings.Enabled";
            featureItem13.RadioSelectorHeight = 0;
            featureItem13.SupportImages = false;
            featureItem13.TextboxWidth = 0;
            featureItem14.Description = "Child Data Member";
            featureItem14.Hints = null;
            featureItem14.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Dropdown;
            featureItem14.IsTriState = false;
            featureItem14.Object = null;
            featureItem14.PropertyName = "SelfReferencingSettings.ChildDataMember";
            featureItem14.RadioSelectorHeight = 0;
            featureItem14.SupportImages = false;
            featureItem14.TextboxWidth = 150;
            featureItem15.Description = "Parent Data Member";
            featureItem15.Hints = null;
            featureItem15.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Dropdown;
            featureItem15.IsTriState = false;
            featureItem15.Object = null;
            featureItem15.PropertyName = "SelfReferencingSettings.ParentDataMember";
            featureItem15.RadioSelectorHeight = 0;
            featureItem15.SupportImages = false;
            featureItem15.TextboxWidth = 150;
            featureItem16.Description = "Expand Column Member";
            featureItem16.Hints = null;
            featureItem16.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Dropdown;
            featureItem16.IsTriState = false;
            featureItem16.Object = null;
            featureItem16.PropertyName = "SelfReferencingSettings.ExpandColumnMember";
            featureItem16.RadioSelectorHeight = 0;
            featureItem16.SupportImages = false;
            featureItem16.TextboxWidth = 150;
            featureItem17.Description = "Automatically fit column on expand";
            featureItem17.Hints = null;
            featureItem17.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
            featureItem17.IsTriState = false;
            featureItem17.Object = null;
            featureItem17.PropertyName = "SelfReferencingSettings.FitColumnOnExpand";
            featureItem17.RadioSelectorHeight = 0;
            featureItem17.SupportImages = false;
            featureItem17.TextboxWidth = 0;
            featureItem18.Description = "Load children data on demand";
            featureItem18.Hints = null;
            featureItem18.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
            featureItem18.IsTriState = false;
            featureItem18.Object = null;
            featureItem18.PropertyName = "SelfReferencingSettings.LoadOnDemand";
            featureItem18.RadioSelectorHeight = 0;
            featureItem18.SupportImages = false;
            featureItem18.TextboxWidth = 0;
            featureItem19.Description = "Simulate TreeView-style selection";
            featureItem19.Hints = null;
            featureItem19.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
            featureItem19.IsTriState = false;
            featureItem19.Object = null;
            featureItem19.PropertyName = "SelfReferencingSettings.IsTreeViewSelectionMode";
            featureItem19.RadioSelectorHeight = 0;
            featureItem19.SupportImages = false;
            featureItem19.TextboxWidth = 0;
            feature4.Items.Add(featureItem13);
            feature4.Items.Add(featureItem14);
            feature4.Items.Add(featureItem15);
            feature4.Items.Add(featureItem16);
            feature4.Items.Add(featureItem17);
            feature4.Items.Add(featureItem18);
            feature4.Items.Add(featureItem19);
            this._featurePane.Features.Add(feature1);
            this._featurePane.Features.Add(feature2);
            this._featurePane.Features.Add(feature3);
            this._featurePane.Features.Add(feature4);
            this._featurePane.Location = new System.Drawing.Point(2, 2);
            this._featurePane.Name = "_featurePane";
            this._featurePane.Size = new System.Drawing.Size(425, 790);
            this._featurePane.TabIndex = 0;
            // 
            // _seeAllLink
            // 
            this._seeAllLink.AutoSize = false;
            this._seeAllLink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._seeAllLink.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._seeAllLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this._seeAllLink.Location = new System.Drawing.Point(0, 386);
            this._seeAllLink.Name = "_seeAllLink";
            this._seeAllLink.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this._seeAllLink.Size = new System.Drawing.Size(91, 19);
            this._seeAllLink.TabIndex = 2;
            this._seeAllLink.TabStop = true;
            this._seeAllLink.Text = "See all properties";
            this._seeAllLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SeeAllLink_LinkClicked);
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._contentPanel);
            this._mainPanel.Controls.Add(this._seeAllLink);
            this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainPanel.Location = new System.Drawing.Point(0, 0);
            this._mainPanel.Name = "_mainPanel";
            this._mainPanel.Size = new System.Drawing.Size(428, 405);
            this._mainPanel.TabIndex = 3;
            // 
            // WebGridTableUI
            // 
            this.Controls.Add(this._mainPanel);
            this.Name = "WebGridTableUI";
            this.Size = new System.Drawing.Size(428, 405);
            this._contentPanel.ResumeLayout(false);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		#region Properties
		/// <summary>
		/// True shows this designer view. The "See all properties" link sets it to false to switch
		/// to the common properties viewer.
		/// </summary>
		internal bool _viewDesigner = true ;
		/// <summary>
		/// The table being edited. The constructor and AssignNewObject each set it together with
		/// _featurePane._object, so the two stay equal.
		/// </summary>
		internal WebGridTable _table ;
		#endregion
	
		#region Private used fields
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The pane is 790 pixels tall inside a content panel that is 386 tall and auto-scrolls, so
		/// its lower features are reached by scrolling.
		/// </summary>
		private NorroRa.WebUI.WebGrid.Editor.Dialogs.FeaturePane _featurePane;
		private System.Windows.Forms.Panel _contentPanel;
        /// <summary>
        /// Docked to the bottom of _mainPanel, below the content panel that fills the rest.
        /// </summary>
        private System.Windows.Forms.LinkLabel _seeAllLink;
        private System.Windows.Forms.Panel _mainPanel;
		#endregion
	}
}
