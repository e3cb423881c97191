using System;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>
	/// Quick Start's "Performance Tuning" page: the level of the grid's state restoration between
	/// requests (StateRestorationLevel) on the design-time grid.
	/// </summary>
	public class PerformanceTuning : UserControl
	{
		WebGrid _control;
		bool _isLoading;
		readonly ComboBox _stateRestorationLevel = new ComboBox();

		public PerformanceTuning()
		{
			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.FlowDirection = FlowDirection.TopDown;
			panel.Dock = DockStyle.Fill;
			Label level = new Label();
			level.Text = "State restoration level:";
			level.AutoSize = true;
			this._stateRestorationLevel.DropDownStyle = ComboBoxStyle.DropDownList;
			// Items are the enum names, so ToString in OnShow and Enum.Parse on change map to the
			// same entries.
			this._stateRestorationLevel.Items.AddRange(Enum.GetNames(typeof(RestorationLevel)));
			this._stateRestorationLevel.SelectedIndexChanged += new EventHandler(this._stateRestorationLevel_SelectedIndexChanged);
			panel.Controls.AddRange(new Control[] { level, this._stateRestorationLevel });
			this.Controls.Add(panel);
		}

		/// <summary>
		/// Must run before OnLoad, because OnShow and the change handler use this grid.
		/// </summary>
		public void OnInitialized(QuickStart form)
		{
			this._control = form.DesignControl;
		}

		public void OnLoad()
		{
			this.OnShow();
		}

		public void OnShow()
		{
			// Keeps the SelectedIndexChanged raised here from writing the value back and marking
			// the grid dirty.
			this._isLoading = true;
			this._stateRestorationLevel.SelectedItem = this._control.StateRestorationLevel.ToString();
			this._isLoading = false;
		}

		private void _stateRestorationLevel_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this._isLoading)
			{
				this._control.StateRestorationLevel = (RestorationLevel)Enum.Parse(typeof(RestorationLevel), (string)this._stateRestorationLevel.SelectedItem);
				Helper.MarkDirty(this);
			}
		}
	}
}
