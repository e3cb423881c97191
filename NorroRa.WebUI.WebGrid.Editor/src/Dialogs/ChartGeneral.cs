using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>
	/// The pivot charting tree's first entry, "Pivot Charting": whether the design-time grid allows
	/// pivot charting (WebGrid.AllowPivotCharting), and its ChartSettings in a property grid.
	/// </summary>
	public class ChartGeneral : UserControl
	{
		WebGrid _control;
		bool _isLoading;
		readonly CheckBox _allowPivotCharting = new CheckBox();
		readonly PropertyGrid _propertyGrid = new PropertyGrid();

		public ChartGeneral()
		{
			this._allowPivotCharting.Text = "Allow pivot charting";
			this._allowPivotCharting.Dock = DockStyle.Top;
			this._allowPivotCharting.CheckedChanged += new System.EventHandler(this._allowPivotCharting_CheckedChanged);
			this._propertyGrid.Dock = DockStyle.Fill;
			this._propertyGrid.PropertySort = PropertySort.Alphabetical;
			// The property grid edits ChartSettings in place, so only the dirty mark is needed
			// here.
			this._propertyGrid.PropertyValueChanged += delegate { Helper.MarkDirty(this); };
			// The Fill grid is added before the Top check box so docking gives the box the top
			// strip and the grid the rest.
			this.Controls.Add(this._propertyGrid);
			this.Controls.Add(this._allowPivotCharting);
		}

		public void OnInitialized(UserControl rootForm)
		{
			this._control = Helper.GetDesignControl(rootForm);
		}

		public void OnLoad()
		{
			// OnLoad looks up the design control from this control itself before showing values.
			this.OnInitialized(this);
			this.OnShow();
		}

		public void OnShow()
		{
			// Keeps the CheckedChanged raised while loading from writing back and marking the grid
			// dirty.
			this._isLoading = true;
			this._allowPivotCharting.Checked = this._control.AllowPivotCharting;
			this._propertyGrid.SelectedObject = this._control.ChartSettings;
			this._isLoading = false;
		}

		private void _allowPivotCharting_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!this._isLoading)
			{
				this._control.AllowPivotCharting = this._allowPivotCharting.Checked;
				Helper.MarkDirty(this);
			}
		}
	}
}
