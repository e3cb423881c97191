using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>
	/// The pivot charting tree's "Series" entry: edits, in a property grid, the settings the
	/// design-time grid's series types share (the Settings of each ChartSettings.Series*Settings), on all at once.
	/// </summary>
	public class ChartSeries : UserControl
	{
		WebGrid _control;
		readonly PropertyGrid _propertyGrid = new PropertyGrid();

		public ChartSeries()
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
			this._propertyGrid.SelectedObjects = new object[] {
				this._control.ChartSettings.SeriesAreaSettings.Settings, this._control.ChartSettings.SeriesBarSettings.Settings,
				this._control.ChartSettings.SeriesColumnSettings.Settings, this._control.ChartSettings.SeriesLineSettings.Settings,
				this._control.ChartSettings.SeriesSmoothLineSettings.Settings, this._control.ChartSettings.SeriesStepLineSettings.Settings,
				this._control.ChartSettings.SeriesPieSettings.Settings, this._control.ChartSettings.SeriesDoughnutSettings.Settings };
		}
	}
}

