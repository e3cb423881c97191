using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>
	/// A pivot charting tree entry that edits chart settings objects of the design-time grid in a
	/// property grid; with several objects it edits what they share, on all at once.
	/// </summary>
	public abstract class ChartPropertyPage : UserControl
	{
		WebGrid _control;
		readonly PropertyGrid _propertyGrid = new PropertyGrid();

		protected ChartPropertyPage()
		{
			this._propertyGrid.Dock = DockStyle.Fill;
			this._propertyGrid.PropertySort = PropertySort.Alphabetical;
			this._propertyGrid.PropertyValueChanged += delegate { Helper.MarkDirty(this); };
			this.Controls.Add(this._propertyGrid);
		}

		/// <summary>The settings objects the page edits.</summary>
		protected abstract object[] GetSettings(WebGrid control);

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
			this._propertyGrid.SelectedObjects = this.GetSettings(this._control);
		}
	}
}
