/*
 * A design-time editor page that lets the user choose a data source control and data member (view)
 * for a WebGrid, and shows how the grid's structure is currently set up. On load it gets the
 * design-time grid and its designer from Helper, fills both combo boxes from design-time type
 * converters, and shows one of four status panels. Each combo change writes the new value to both
 * the designer and the grid, re-evaluates the panels and marks the editor dirty. The retrieve
 * buttons pass schema work to the designer and then refresh the panels.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;

using NorroRa.WebUI.Editor;
using System.Collections;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	public class DataSource : UserControl
	{
		// Fields
		private WebGrid _control;
		private WebGridDesigner _designer;
		/// <summary>
		/// Set only while DataSource_Load runs, so filling and setting the combos there is not
		/// handled as a user edit by the selection handlers.
		/// </summary>
		private bool _isLoading;

		// Methods
		public DataSource()
		{
			this.InitializeComponent();
		}

		private void _dataSourceID_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this._isLoading)
			{
				// Kept before the write-back so the chosen entry can be compared after the combo
				// text has been reset from the designer.
				string oldid = this._dataSourceID.Text;
				this._designer.DataSourceID = this._dataSourceID.Text;
				// The old view belonged to the previous source, so the member is cleared on both
				// the designer and the grid.
				this._designer.DataMember = string.Empty;

				this._control.DataSourceID = this._designer.DataSourceID;
				this._control.DataMember = string.Empty;

				this._dataSourceID.Text = this._designer.DataSourceID;
				this._viewName.Text = string.Empty;

				RefreshDataSourceDependencies(true);
				// Choosing this entry rebuilds the data source list afterwards.
				if (oldid == "<New data source...>")
					FillDataSourceID();

				this.DetermineWebGridStructure();

				Helper.MarkDirty(this);
			}
		}

		private void _retrieveHierarchicalButton_Click(object sender, EventArgs e)
		{
			_designer.OnRetrieveHierarchicalStructure(this, EventArgs.Empty, _control);
			this.DetermineWebGridStructure();

			// Requires the hosting form to be a GlobalDesigner; the properties tree is rebuilt
			// after the hierarchical retrieval.
			NorroRa.WebUI.Editor. GlobalDesigner gDesigner = (NorroRa.WebUI.Editor.GlobalDesigner)this.FindForm();
			gDesigner.PropertiesViewer.RebuildTreeView();
		}

		private void _retrieveStructureButton_Click(object sender, EventArgs e)
		{
			_designer.OnRetrieveStructure(this, EventArgs.Empty, _control);
			this.DetermineWebGridStructure();
		}

		private void _viewName_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this._isLoading)
			{
				// A new root view means the current structure may no longer match, so only the
				// prompt panel is shown. The hierarchical button is only ever enabled here, never
				// disabled.
				this._noConfigPanel.Visible = false;
				this._flatPanel.Visible = false;
				this._hierarchyPanel.Visible = false;
				this._xmlPanel.Visible = false;

				string Message = "The root table view has changed.";
				Message += " Click the button in the following to automatically configure the WebGrid for displaying data.";

				this._control.DataMember = this._viewName.Text;
				this._designer.DataMember = this._viewName.Text;

				this._retrieveStructureButton.Enabled = true;

				this._noConfigLabel.Text = Message;
				this._noConfigPanel.Visible = true;

				if (Helper.GetControl(this._dataSourceID.Text, this) is IDataSourceControlOperation)
				{
					this._retrieveHierarchicalButton.Enabled = true;
				}

				Helper.MarkDirty(this);
			}
		}

		protected override void Dispose(bool disposing)
		{
            // The components container owns the tooltip.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
		}

		private void DataSource_Load(object sender, EventArgs e)
		{
			// The grid and designer must be fetched first because every later step reads them.
			this._isLoading = true;
			this._control = Helper.GetDesignControl(this);
			this._designer = Helper.GetDesigner(this);
			this._designer.LaunchFromEditor();

			this.FillDataSourceID();
			this.RefreshDataSourceDependencies(true);

			this.DetermineWebGridStructure();	

			if (!System.String.IsNullOrEmpty(this._control.DataSourceID)) _dataSourceID.Text = _control.DataSourceID;
			this._viewName.Text = this._control.DataMember;

			this._isLoading = false;
		}

		/// <summary>
		/// Shows exactly one status panel. The grid counts as not configured if the root table has
		/// no columns, no DataSourceID is set, or the combo shows "(None)". For example,
		/// DataSourceID "SqlDataSource1" with zero columns shows the prompt with Retrieve Structure
		/// enabled, and Retrieve Hierarchical Structure is enabled only if that control implements
		/// IDataSourceControlOperation.
		/// </summary>
		private void DetermineWebGridStructure()
		{
			string Message = null;

			this._noConfigPanel.Visible = false;
			this._flatPanel.Visible = false;
			this._hierarchyPanel.Visible = false;
			this._xmlPanel.Visible = false;

			if (this._control.RootTable.Columns.Count == 0 || System.String.IsNullOrEmpty(_control.DataSourceID) || _dataSourceID.Text == "(None)")
			{
				Message = "The WebGrid is not configured yet.";

				if (System.String.IsNullOrEmpty(_control.DataSourceID))
				{
					// Prompt the user to assign a datasource control
					Message += " Please assign a datasource control to the WebGrid.";
					this._retrieveStructureButton.Enabled = false;
					this._retrieveHierarchicalButton.Enabled = false;
				}
				else
				{
					// Prompt the user to click the button
					Message += " Click the button in the following to automatically configure the WebGrid for displaying data.";
					this._retrieveStructureButton.Enabled = true;

					// Check if there is an IDataSourceControlOperation control
					if (Helper.GetControl(_control.DataSourceID, this) is IDataSourceControlOperation)
					{
						this._retrieveHierarchicalButton.Enabled = true;
					}
				}

				this._noConfigLabel.Text = Message;
				this._noConfigPanel.Visible = true;
				return;
			}

			// An XmlDataSource takes priority, so the Hierarchical layout setting is not checked
			// in that case.
			if (!System.String.IsNullOrEmpty(this._control.DataSourceID) && Helper.GetControl(this._control.DataSourceID, this) is System.Web.UI.WebControls.XmlDataSource)
			{
				this._xmlPanel.Visible = true;
			}

			if (!this._xmlPanel.Visible)
			{
				if (this._control.LayoutSettings.Hierarchical)
					this._hierarchyPanel.Visible = true;
				else
					this._flatPanel.Visible = true;
			}
		}

		private void FillDataMember()
		{
			// Values come from the original control rather than the design copy, passed through
			// the nested context.
			ISDataMemberConverter converter = new ISDataMemberConverter();
			ITypeDescriptorContext context = new TypeDescriptorContext(Helper.GetOriginalControl(this));

			ICollection collection = converter.GetStandardValues(context);
			this._viewName.Items.Clear();
			foreach (string str in collection)
			{
				this._viewName.Items.Add(str);
			}
		}

		private void FillDataSourceID()
		{
			DataSourceIDConverter converter = new DataSourceIDConverter();
			ITypeDescriptorContext context = new TypeDescriptorContext(Helper.GetOriginalControl(this));

			ICollection collection = converter.GetStandardValues(context);

			// Cleared first so repeated calls do not duplicate entries.
			this._dataSourceID.Items.Clear();
			foreach (string str in collection)
			{
				this._dataSourceID.Items.Add(str);
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSource));
			this._desc3 = new System.Windows.Forms.Label();
			this._desc2 = new System.Windows.Forms.Label();
			this._desc1 = new System.Windows.Forms.Label();
			this._label1 = new System.Windows.Forms.Label();
			this._dataSourceID = new System.Windows.Forms.ComboBox();
			this._viewName = new System.Windows.Forms.ComboBox();
			this._label2 = new System.Windows.Forms.Label();
			this._table1 = new System.Windows.Forms.TableLayoutPanel();
			this._xmlPanel = new System.Windows.Forms.Panel();
			this._xmlLabel = new System.Windows.Forms.Label();
			this._noConfigPanel = new System.Windows.Forms.Panel();
			this._retrieveHierarchicalButton = new Nevron.UI.WinForm.Controls.NButton();
			this._retrieveStructureButton = new Nevron.UI.WinForm.Controls.NButton();
			this._noConfigLabel = new System.Windows.Forms.Label();
			this._flatPanel = new System.Windows.Forms.Panel();
			this._flatLabel = new System.Windows.Forms.Label();
			this._hierarchyPanel = new System.Windows.Forms.Panel();
			this._hierarchicalLabel = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this._glyph1 = new System.Windows.Forms.PictureBox();
			this._table1.SuspendLayout();
			this._xmlPanel.SuspendLayout();
			this._noConfigPanel.SuspendLayout();
			this._flatPanel.SuspendLayout();
			this._hierarchyPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._glyph1)).BeginInit();
			this.SuspendLayout();
			// 
			// _desc3
			// 
			this._desc3.AutoSize = true;
			this._desc3.Location = new System.Drawing.Point(22, 115);
			this._desc3.Name = "_desc3";
			this._desc3.Size = new System.Drawing.Size(61, 13);
			this._desc3.TabIndex = 10;
			this._desc3.Text = "View Name";
			// 
			// _desc2
			// 
			this._desc2.AutoSize = true;
			this._desc2.Location = new System.Drawing.Point(22, 90);
			this._desc2.Name = "_desc2";
			this._desc2.Size = new System.Drawing.Size(78, 13);
			this._desc2.TabIndex = 9;
			this._desc2.Text = "DataSource ID";
			// 
			// _desc1
			// 
			this._desc1.Location = new System.Drawing.Point(19, 31);
			this._desc1.Name = "_desc1";
			this._desc1.Size = new System.Drawing.Size(437, 50);
			this._desc1.TabIndex = 5;
			this._desc1.Text = resources.GetString("_desc1.Text");
			// 
			// _label1
			// 
			this._label1.AutoSize = true;
			this._label1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._label1.Location = new System.Drawing.Point(8, 9);
			this._label1.Name = "_label1";
			this._label1.Size = new System.Drawing.Size(362, 13);
			this._label1.TabIndex = 6;
			this._label1.Text = "Where should the data source for this WebGrid instance come from?";
			// 
			// _dataSourceID
			// 
			this._dataSourceID.FormattingEnabled = true;
			this._dataSourceID.Location = new System.Drawing.Point(106, 86);
			this._dataSourceID.Name = "_dataSourceID";
			this._dataSourceID.Size = new System.Drawing.Size(175, 21);
			this._dataSourceID.TabIndex = 15;
			this._dataSourceID.SelectedIndexChanged += new System.EventHandler(this._dataSourceID_SelectedIndexChanged);
			// 
			// _viewName
			// 
			this._viewName.FormattingEnabled = true;
			this._viewName.Location = new System.Drawing.Point(106, 111);
			this._viewName.Name = "_viewName";
			this._viewName.Size = new System.Drawing.Size(175, 21);
			this._viewName.TabIndex = 15;
			this._viewName.SelectedIndexChanged += new System.EventHandler(this._viewName_SelectedIndexChanged);
			// 
			// _label2
			// 
			this._label2.AutoSize = true;
			this._label2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._label2.Location = new System.Drawing.Point(8, 155);
			this._label2.Name = "_label2";
			this._label2.Size = new System.Drawing.Size(103, 13);
			this._label2.TabIndex = 6;
			this._label2.Text = "WebGrid Structure";
			// 
			// _table1
			// 
			this._table1.ColumnCount = 1;
			this._table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._table1.Controls.Add(this._xmlPanel, 0, 3);
			this._table1.Controls.Add(this._noConfigPanel, 0, 0);
			this._table1.Controls.Add(this._flatPanel, 0, 1);
			this._table1.Controls.Add(this._hierarchyPanel, 0, 2);
			this._table1.Location = new System.Drawing.Point(22, 181);
			this._table1.Name = "_table1";
			this._table1.RowCount = 4;
			this._table1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._table1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._table1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._table1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._table1.Size = new System.Drawing.Size(434, 238);
			this._table1.TabIndex = 16;
			// 
			// _xmlPanel
			// 
			this._xmlPanel.Controls.Add(this._xmlLabel);
			this._xmlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._xmlPanel.Location = new System.Drawing.Point(3, 182);
			this._xmlPanel.Name = "_xmlPanel";
			this._xmlPanel.Size = new System.Drawing.Size(428, 53);
			this._xmlPanel.TabIndex = 3;
			this._xmlPanel.Visible = false;
			// 
			// _xmlLabel
			// 
			this._xmlLabel.AutoSize = true;
			this._xmlLabel.Location = new System.Drawing.Point(0, 0);
			this._xmlLabel.Name = "_xmlLabel";
			this._xmlLabel.Size = new System.Drawing.Size(290, 13);
			this._xmlLabel.TabIndex = 0;
			this._xmlLabel.Text = "The WebGrid is currently configured as Xml (TreeView) Grid.";
			// 
			// _noConfigPanel
			// 
			this._noConfigPanel.Controls.Add(this._retrieveHierarchicalButton);
			this._noConfigPanel.Controls.Add(this._retrieveStructureButton);
			this._noConfigPanel.Controls.Add(this._noConfigLabel);
			this._noConfigPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._noConfigPanel.Location = new System.Drawing.Point(3, 3);
			this._noConfigPanel.Name = "_noConfigPanel";
			this._noConfigPanel.Size = new System.Drawing.Size(428, 90);
			this._noConfigPanel.TabIndex = 0;
			this._noConfigPanel.Visible = false;
			// 
			// _retrieveHierarchicalButton
			// 
			this._retrieveHierarchicalButton.Enabled = false;
			this._retrieveHierarchicalButton.Location = new System.Drawing.Point(144, 37);
			this._retrieveHierarchicalButton.Name = "_retrieveHierarchicalButton";
			this._retrieveHierarchicalButton.Size = new System.Drawing.Size(180, 23);
			this._retrieveHierarchicalButton.TabIndex = 1;
			this._retrieveHierarchicalButton.Text = "Retrieve &Hierarchical Structure";
			this._retrieveHierarchicalButton.Click += new System.EventHandler(this._retrieveHierarchicalButton_Click);
			// 
			// _retrieveStructureButton
			// 
			this._retrieveStructureButton.Enabled = false;
			this._retrieveStructureButton.Location = new System.Drawing.Point(3, 37);
			this._retrieveStructureButton.Name = "_retrieveStructureButton";
			this._retrieveStructureButton.Size = new System.Drawing.Size(135, 23);
			this._retrieveStructureButton.TabIndex = 1;
			this._retrieveStructureButton.Text = "&Retrieve Structure";
			this._retrieveStructureButton.Click += new System.EventHandler(this._retrieveStructureButton_Click);
			// 
			// _noConfigLabel
			// 
			this._noConfigLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._noConfigLabel.Location = new System.Drawing.Point(0, 0);
			this._noConfigLabel.Name = "_noConfigLabel";
			this._noConfigLabel.Size = new System.Drawing.Size(428, 34);
			this._noConfigLabel.TabIndex = 0;
			this._noConfigLabel.Text = "The WebGrid is not configured yet.";
			// 
			// _flatPanel
			// 
			this._flatPanel.Controls.Add(this._flatLabel);
			this._flatPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._flatPanel.Location = new System.Drawing.Point(3, 99);
			this._flatPanel.Name = "_flatPanel";
			this._flatPanel.Size = new System.Drawing.Size(428, 41);
			this._flatPanel.TabIndex = 1;
			this._flatPanel.Visible = false;
			// 
			// _flatLabel
			// 
			this._flatLabel.AutoSize = true;
			this._flatLabel.Location = new System.Drawing.Point(0, 0);
			this._flatLabel.Name = "_flatLabel";
			this._flatLabel.Size = new System.Drawing.Size(236, 13);
			this._flatLabel.TabIndex = 0;
			this._flatLabel.Text = "The WebGrid is currently configured as Flat Grid.";
			// 
			// _hierarchyPanel
			// 
			this._hierarchyPanel.Controls.Add(this._hierarchicalLabel);
			this._hierarchyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._hierarchyPanel.Location = new System.Drawing.Point(3, 146);
			this._hierarchyPanel.Name = "_hierarchyPanel";
			this._hierarchyPanel.Size = new System.Drawing.Size(428, 30);
			this._hierarchyPanel.TabIndex = 2;
			this._hierarchyPanel.Visible = false;
			// 
			// _hierarchicalLabel
			// 
			this._hierarchicalLabel.AutoSize = true;
			this._hierarchicalLabel.Location = new System.Drawing.Point(0, 0);
			this._hierarchicalLabel.Name = "_hierarchicalLabel";
			this._hierarchicalLabel.Size = new System.Drawing.Size(275, 13);
			this._hierarchicalLabel.TabIndex = 0;
			this._hierarchicalLabel.Text = "The WebGrid is currently configured as Hierarchical Grid.";
			// 
			// _glyph1
			// 
			this._glyph1.BackColor = System.Drawing.Color.Transparent;
			this._glyph1.Image = ((System.Drawing.Image)(resources.GetObject("_glyph1.Image")));
			this._glyph1.Location = new System.Drawing.Point(84, 115);
			this._glyph1.Name = "_glyph1";
			this._glyph1.Size = new System.Drawing.Size(16, 16);
			this._glyph1.TabIndex = 17;
			this._glyph1.TabStop = false;
			this.toolTip1.SetToolTip(this._glyph1, resources.GetString("_glyph1.ToolTip"));
			// 
			// DataSource
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._glyph1);
			this.Controls.Add(this._table1);
			this.Controls.Add(this._viewName);
			this.Controls.Add(this._dataSourceID);
			this.Controls.Add(this._desc3);
			this.Controls.Add(this._desc2);
			this.Controls.Add(this._desc1);
			this.Controls.Add(this._label2);
			this.Controls.Add(this._label1);
			this.Name = "DataSource";
			this.Size = new System.Drawing.Size(520, 448);
			this.Load += new System.EventHandler(this.DataSource_Load);
			this._table1.ResumeLayout(false);
			this._xmlPanel.ResumeLayout(false);
			this._xmlPanel.PerformLayout();
			this._noConfigPanel.ResumeLayout(false);
			this._flatPanel.ResumeLayout(false);
			this._flatPanel.PerformLayout();
			this._hierarchyPanel.ResumeLayout(false);
			this._hierarchyPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._glyph1)).EndInit();
			this.ResumeLayout(false);
            this.PerformLayout();

		}

		private void RefreshDataSourceDependencies(bool refreshView)
		{
			if (refreshView)
			{
				this.FillDataMember();
				// If no views were found even though the grid has both a source and a member, the
				// schema is refreshed once and the list refilled. A false argument does nothing.
				if (((this._viewName.Items.Count == 0) && !System.String.IsNullOrEmpty(this._control.DataSourceID) && !System.String.IsNullOrEmpty(this._control.DataMember)))
				{
					this._designer.RefreshSchema(true);
					this.FillDataMember();
				}
			}
		}

		// Nested Types
		internal sealed class TypeDescriptorContext : ITypeDescriptorContext, IServiceProvider
		{
			// Fields
			private IComponent _component;

			// Methods
			public TypeDescriptorContext(IComponent component)
			{
				this._component = component;
			}

			/// <summary>
			/// Forwards to the component's site and returns null when the component is not sited.
			/// </summary>
			public object GetService(Type serviceType)
			{
				if (this._component.Site == null)
				{
					return null;
				}
				return this._component.Site.GetService(serviceType);
			}

			public void OnComponentChanged()
			{
			}

			/// <summary>
			/// Always allows the change; change notifications are ignored.
			/// </summary>
			public bool OnComponentChanging()
			{
				return true;
			}

			// Properties
			public IContainer Container
			{
				get
				{
					ISite site = this._component.Site;
					if (site != null)
					{
						return site.Container;
					}
					return null;
				}
			}

			public object Instance
			{
				get
				{
					return this._component;
				}
			}

			public PropertyDescriptor PropertyDescriptor
			{
				get
				{
					// No single property is being edited, so there is no descriptor.
					return null;
				}
			}
		}

		private Label _desc3;
		private Label _desc2;
		private Label _desc1;
		private Label _label1;
		private ComboBox _dataSourceID;
		private ComboBox _viewName;
		private Label _label2;
		private TableLayoutPanel _table1;
		private Panel _noConfigPanel;
		private Panel _flatPanel;
		private Panel _hierarchyPanel;
		private Label _noConfigLabel;
		private Nevron.UI.WinForm.Controls.NButton _retrieveStructureButton;
		private Nevron.UI.WinForm.Controls.NButton _retrieveHierarchicalButton;
		private Label _flatLabel;
		private Label _hierarchicalLabel;
		private Panel _xmlPanel;
		private Label _xmlLabel;
		private IContainer components;
		private ToolTip toolTip1;
		private PictureBox _glyph1;
	}
}
