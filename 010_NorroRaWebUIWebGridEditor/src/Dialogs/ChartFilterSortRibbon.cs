using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>
	/// The pivot charting tree's "Filter and Sort Ribbon" entry: edits ChartInteractiveUI.FilterSortRibbon of the design-time grid in a property grid.
	/// </summary>
	public class ChartFilterSortRibbon : UserControl
	{
		WebGrid _control;
		readonly PropertyGrid _propertyGrid = new PropertyGrid();

		public ChartFilterSortRibbon()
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
			this._propertyGrid.SelectedObject = this._control.ChartInteractiveUI.FilterSortRibbon;
		}
	}
}

