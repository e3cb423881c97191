using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>
	/// The pivot charting tree's "Axis" entry: edits, in a property grid, the settings the
	/// design-time grid's X, Y and Z axes share (ChartSettings.XAxis, YAxis, ZAxis), on all three at once.
	/// </summary>
	public class ChartAxis : UserControl
	{
		WebGrid _control;
		readonly PropertyGrid _propertyGrid = new PropertyGrid();

		public ChartAxis()
		{
			this._propertyGrid.Dock = DockStyle.Fill;
			this._propertyGrid.PropertySort = PropertySort.Alphabetical;
			this._propertyGrid.PropertyValueChanged += delegate { Helper.MarkDirty(this); };
			this.Controls.Add(this._propertyGrid);
		}

		public void OnInitialized(UserControl rootForm)
		{
			this._control = Helper.GetDesignControl(rootForm);
		}

		public void OnLoad()
		{
			this.OnInitialized(this);
			this.OnShow();
		}

		public void OnShow()
		{
			this._propertyGrid.SelectedObjects = new object[] { this._control.ChartSettings.XAxis, this._control.ChartSettings.YAxis, this._control.ChartSettings.ZAxis };
		}
	}
}

