/*
 * A Windows Forms dialog for editing a WebGridTable's column sets and row layouts. The constructor
 * builds the controls, stores the table and calls _init, which creates a ColumnSetDesignerUI over
 * pnlUI, subscribes to its click and property-changed events, and loads the table's row count,
 * header setting and existing column sets into it. Clicking a column-set header or a row-layout
 * button puts that control's Tag into the property grids, and the buttons add, remove or reset
 * column sets through the UI object. On close, the UI object's column sets and row count are
 * copied back to the table and the form is disposed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Summary description for ColumnSetDesigner.
	/// </summary>
	public partial class ColumnSetDesigner : System.Windows.Forms.Form
	{
		internal WebGridTable Table;
		
		/// <summary>
		/// Draws the column sets inside pnlUI and raises the click and property-changed events
		/// handled below; it is created in _init, so it is null until the constructor finishes.
		/// </summary>
		private ColumnSetDesignerUI _oCSDUI;

		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnAddRL;


		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Label lbWarning;
		private System.Windows.Forms.Panel pnlUI;
		private System.Windows.Forms.Panel pnlRowLayoutProps;
		private System.Windows.Forms.Label lbRLProps;
		private System.Windows.Forms.Panel pnlColumnProps;
		private System.Windows.Forms.Label lbColumnProps;
		private System.Windows.Forms.Button btnAddCS;
		private System.Windows.Forms.Button btnDelCS;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Label lbDispRowCount;
		private System.Windows.Forms.NumericUpDown nudDispRowCount;
		private System.Windows.Forms.ComboBox cmbHeader;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Panel pnlProperty;
		private System.Windows.Forms.PropertyGrid pgridCSProps;
		private System.Windows.Forms.PropertyGrid pgridRLProps;
		private System.Windows.Forms.Label lbGridColumnSetIDs;
		private System.Windows.Forms.Label lbRLID;
		private System.Windows.Forms.Label lbColumnID;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ColumnSetDesigner(WebGridTable table)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Table must be assigned before _init runs, because _init passes it to
			// ColumnSetDesignerUI and reads its ColumnSetSettings and ColumnSets.
			Table = table;
			_init();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		private void _init()
		{
			this._oCSDUI = new ColumnSetDesignerUI(this.pnlUI, Table);

			this._oCSDUI.ColumnSetHeaderClicked +=new ColumnSetDesignerUIEventHandler(_OnColumnSetHeaderClick);
			this._oCSDUI.RowLayoutClicked += new ColumnSetDesignerUIEventHandler(_OnRowLayoutClick);
            
			this._oCSDUI.ColumnSetPropertyChanged +=new EventHandler(_OnRefreshGrid);
			this._oCSDUI.RowLayoutPropertyChanged +=new EventHandler(_OnRefreshGridRLProps);
			// The row count goes from the table into the UI object, and the numeric box then shows
			// the UI object's copy.
			this._oCSDUI.CSRowCount = Table.ColumnSetSettings.RowCount;
			this.nudDispRowCount.Value = _oCSDUI.CSRowCount;

			this._oCSDUI.CSHeader = this.Table.ColumnSetSettings.ShowHeaders;
			// Maps the header setting to a combo index: Default is 0, Yes is 1 and No is 2.
			// _OnChangedHeader maps back using the item texts "Default", "True" and "False".
			switch (this._oCSDUI.CSHeader)
			{
				case ColumnVisibility.Yes:
					this.cmbHeader.SelectedIndex=1;
					break;
				case ColumnVisibility.No:
					this.cmbHeader.SelectedIndex=2;
					break;
				case ColumnVisibility.Default:
					this.cmbHeader.SelectedIndex=0;
					break;
			}

			// Delete starts enabled only when the table already has column sets. With none, the
			// panel starts empty.
			if(this.Table.ColumnSets.Count > 0)
			{
				this.btnDelCS.Enabled = true; 
				this._oCSDUI.LoadColumnSets(this.Table.ColumnSets);
			}
		}
		
		private void _OnAddCS(object sender, System.EventArgs e)
		{
			this.btnAddCS.Enabled=false;

			// If pnlUI has no controls after deselecting, btnAddCS stays disabled, because it is
			// only re-enabled inside this branch.
			this._oCSDUI.DeselectColumnSet();
			if(this.pnlUI.Controls.Count > 0)
			{
				this.btnDelCS.Enabled = true;
				this.btnAddRL.Enabled = true;
				this.btnAddCS.Enabled = true;
				this._oCSDUI.SelectLastColumn();
				// The last control in pnlUI is taken as the one SelectLastColumn just selected.
				// Its Tag is the object the column-set grid edits.
				this.pgridCSProps.SelectedObject = this.pnlUI.Controls[this.pnlUI.Controls.Count - 1].Tag;
				this.pgridRLProps.SelectedObject = null;
			}
			if(!this.pgridCSProps.Visible)
				this.pgridCSProps.Visible = true;
		}

		private void _OnNuDispRowCntValueChange(object sender, System.EventArgs e)
		{
			 // The UI object holds the row count until close, when _OnCloseCSDesigner writes it to
			 // the table's ColumnSetSettings.
			 this._oCSDUI.CSRowCount = System.Convert.ToInt32(this.nudDispRowCount.Value);
 
		}
		
		private void _OnCloseCSDesigner(object sender, System.EventArgs e)
		{
			// The designer UI edits a copy of the column sets; it is handed back to the table here.
			if (this._oCSDUI.CSCollection != null)
				this.Table.ColumnSets.CopyFrom(this._oCSDUI.CSCollection);
			this.Table.ColumnSetSettings.RowCount = this._oCSDUI.CSRowCount;
			// Dispose is called right after Close, so the form can't be shown again after this
			// handler.
			this.Close();
 
			this.Dispose();
 
		}
		
		private void _OnChangedHeader (object sender, System.EventArgs e)
		{
			// An empty selection leaves CSHeader unchanged, and so does any text other than the
			// three listed.
			if (this.cmbHeader.Text != "")
			{
				switch (this.cmbHeader.Text)
				{
					case "True":
						this._oCSDUI.CSHeader = ColumnVisibility.Yes;
						break;
					case "False":
						this._oCSDUI.CSHeader = ColumnVisibility.No;
						break;
					case "Default":
						this._oCSDUI.CSHeader = ColumnVisibility.Default;
						break;
				}
			}
 
		}

		#region |"ClickEvents"|
		/// <summary>
		/// A header click shows the column set in the upper grid and hides the row-layout grid,
		/// since no row layout is selected.
		/// </summary>
		private void _OnColumnSetHeaderClick(object sender, ColumnSetDesignerEventArgs e)
		{
			PropertyGrid grid = this.pgridCSProps;
			Control ctrl = e.Control;
			grid.SelectedObject = ctrl.Tag;
			this.btnAddRL.Enabled = true;
			this.btnAddCS.Enabled = true;
			
			this.pgridRLProps.SelectedObject = null;
			this.lbColumnProps.Text = "ColumnSet Properties";
			
			if(!this.pgridCSProps.Visible)
			{
				this.pgridCSProps.Visible=true;
			}
			
			this.pgridRLProps.Visible = false;
		}

		private void _OnRowLayoutClick(object sender, ColumnSetDesignerEventArgs e)
		{
			// The Tag must be a WebGridRowLayout, or the cast on the next line throws. Its Column
			// is edited in the upper grid, which is relabelled "Column Properties".
			this.pgridRLProps.SelectedObject = e.Control.Tag;
			WebGridRowLayout rowLayout = (WebGridRowLayout)e.Control.Tag;
			this.pgridCSProps.SelectedObject = rowLayout.Column;
			
			this.btnAddRL.Enabled = true;
			this.btnAddCS.Enabled = true;
			
			this.lbColumnProps.Text = "Column Properties";
			
			if (rowLayout.Column != null)
			{
				if (!this.pgridCSProps.Visible)
					this.pgridCSProps.Visible = true;
			}
			else
			{
				// With no column assigned, the column grid is hidden and this warning is shown
				// instead, while the row-layout grid stays visible.
				this.lbWarning.Text = "No column member assigned. Please assign a column member by clicking on dropdown arrow.";
				this.pgridCSProps.Visible = false;
			}
			
			if (!this.pgridRLProps.Visible)
				this.pgridRLProps.Visible = true;
		}
		#endregion

		/// <summary>
		/// After the selected column set is removed, both add buttons stay disabled until another
		/// header or row layout is clicked. Delete is disabled only once pnlUI has no controls
		/// left.
		/// </summary>
		private void _OnClearPnlPropSet(object sender, System.EventArgs e)
		{
			this.pgridCSProps.SelectedObject = null;
			
			this.pgridRLProps.SelectedObject = null;
			
			this._oCSDUI.RemoveSelectedColumn();
			this.btnAddRL.Enabled = false;
			this.btnAddCS.Enabled = false;
			
			this.lbWarning.Text = "No active columnset. Please add new columnset by clicking Add ColumnSet button.";
			this.pgridCSProps.Visible = false;
			this.pgridRLProps.Visible = false;
			
			if(this.pnlUI.Controls.Count<= 0)
			{
				this.btnDelCS.Enabled = false;
			}
		}

		private void _OnUpdateDispRowCount(object sender, System.EventArgs e)
		{
			this._oCSDUI.CSRowCount = System.Convert.ToInt32(this.nudDispRowCount.Value);
		}

		private void _OnResetColumnSets(object sender, System.EventArgs e)
		{
			this.pgridCSProps.SelectedObject = null;
			this.pgridRLProps.SelectedObject = null;
			this._oCSDUI.ResetColumnSets();
			this.btnAddRL.Enabled = false;
			this.btnAddCS.Enabled = false;
			// Unlike _OnClearPnlPropSet, reset disables delete without checking how many controls
			// remain in pnlUI.
			this.btnDelCS.Enabled = false;
			this.lbWarning.Text = "No active columnset. Please add new columnset by clicking Add ColumnSet button.";
			this.pgridCSProps.Visible = false;
			this.pgridRLProps.Visible = false;
		}

		private void _OnClearRowLayouts(object sender, System.EventArgs e)
		{
			this.pgridRLProps.SelectedObject = null;
			// The column-set grid keeps its selection here; only the row-layout grid is cleared.
			this._oCSDUI.ClearRowLayouts();
			this.btnAddRL.Enabled = false;
			this.btnAddCS.Enabled = false;
		}

		#region |"RefreshEvents"|
		private void _OnRefreshGrid(object sender, System.EventArgs e)
		{
			// Re-reads the displayed values after the UI object changes the selected object's
			// properties.
			this.pgridCSProps.Refresh();
		}

		private void _OnRefreshGridRLProps(object sender, System.EventArgs e)
		{
			this.pgridRLProps.Refresh();
		}
		#endregion

		#region |"PropGridPVChangedEvents"|
		/// <summary>
		/// Undoes a size change that conflicts with a span by restoring e.OldValue, parsed as an
		/// int. The row layout is looked up through FindRowLayoutButton rather than taken from e.
		/// For example, with RowSpan 2, changing Height from 20 to 40 sets Height back to 20 and
		/// shows a message. Width is checked the same way against ColSpan.
		/// </summary>
		private void _OnPropertyTrackerPVChanged(object sender, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			if (e.ChangedItem.Label == "Height")
			{
				WebGridRowLayout rowLayout = (WebGridRowLayout)this._oCSDUI.FindRowLayoutButton().Tag;
				if (rowLayout.RowSpan > 1)
				{
					rowLayout.Height = int.Parse(e.OldValue.ToString());
					MessageBox.Show("Height can't be set for rowlayout which rowspan > 1");
				}
			}
			else if (e.ChangedItem.Label == "Width")
			{
				WebGridRowLayout rowLayout = (WebGridRowLayout)this._oCSDUI.FindRowLayoutButton().Tag;
				if (rowLayout.ColSpan > 1)
				{
					rowLayout.Width = int.Parse(e.OldValue.ToString());
					DialogResult dia = MessageBox.Show("Width can't be set for rowlayout which colspan > 1");
				}
			}
		}
		#endregion
		
	}

	#region |"ColumnSetDesignerEvents"|
	/// <summary>
	/// Carries the designer control that was clicked, and the handlers read its Tag to find the
	/// column set or row layout to edit.
	/// </summary>
	public class ColumnSetDesignerEventArgs : EventArgs
	{
		private System.Windows.Forms.Control _oControl = null;

		public ColumnSetDesignerEventArgs(System.Windows.Forms.Control ctrl) 
		{
			_oControl = ctrl;
		}

		public System.Windows.Forms.Control Control
		{
			get
			{
				return _oControl;
			}
		}	
	}
	#endregion
}
