using System;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>
	/// Quick Start's "Cache" page: the grid's data caching settings (AllowAutoDataCaching,
	/// DataCacheStorage, LayoutSettings.AlwaysUseCachedDataOnFirstLoad) on the design-time grid.
	/// </summary>
	public class Cache : UserControl
	{
		WebGrid _control;
		bool _isLoading;
		readonly CheckBox _allowAutoDataCaching = new CheckBox();
		readonly ComboBox _dataCacheStorage = new ComboBox();
		readonly CheckBox _alwaysUseCachedDataOnFirstLoad = new CheckBox();

		public Cache()
		{
			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.FlowDirection = FlowDirection.TopDown;
			panel.Dock = DockStyle.Fill;
			Label storage = new Label();
			storage.Text = "Data cache storage:";
			storage.AutoSize = true;
			this._allowAutoDataCaching.Text = "Automatically cache data";
			this._allowAutoDataCaching.AutoSize = true;
			this._dataCacheStorage.DropDownStyle = ComboBoxStyle.DropDownList;
			// Items are the alias names from EnumAliasConverter, and OnShow selects the entry by
			// the same converter's name for the current value.
			this._dataCacheStorage.Items.AddRange(EnumAliasConverter.GetNames(typeof(CacheStorage)));
			this._alwaysUseCachedDataOnFirstLoad.Text = "Always use cached data on first load";
			this._alwaysUseCachedDataOnFirstLoad.AutoSize = true;
			panel.Controls.AddRange(new Control[] { this._allowAutoDataCaching, storage, this._dataCacheStorage, this._alwaysUseCachedDataOnFirstLoad });
			this.Controls.Add(panel);
			this._allowAutoDataCaching.CheckedChanged += new EventHandler(this.ValueChanged);
			this._dataCacheStorage.SelectedIndexChanged += new EventHandler(this.ValueChanged);
			this._alwaysUseCachedDataOnFirstLoad.CheckedChanged += new EventHandler(this.ValueChanged);
		}

		/// <summary>
		/// OnShow and ValueChanged use the grid kept here, so this must run before OnLoad.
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
			// Setting the controls raises their change events; the flag stops those from writing
			// back to the grid and marking it dirty while values are only being shown.
			this._isLoading = true;
			this._allowAutoDataCaching.Checked = this._control.AllowAutoDataCaching;
			this._dataCacheStorage.SelectedItem = EnumAliasConverter.GetName(typeof(CacheStorage), this._control.DataCacheStorage);
			this._alwaysUseCachedDataOnFirstLoad.Checked = this._control.LayoutSettings.AlwaysUseCachedDataOnFirstLoad;
			this._isLoading = false;
		}

		/// <summary>
		/// Any single change writes all three settings, so every control must already hold the
		/// grid's values, which OnShow ensures.
		/// </summary>
		private void ValueChanged(object sender, EventArgs e)
		{
			if (this._isLoading)
				return;
			this._control.AllowAutoDataCaching = this._allowAutoDataCaching.Checked;
			this._control.DataCacheStorage = (CacheStorage)Enum.Parse(typeof(CacheStorage), (string)this._dataCacheStorage.SelectedItem);
			this._control.LayoutSettings.AlwaysUseCachedDataOnFirstLoad = this._alwaysUseCachedDataOnFirstLoad.Checked;
			Helper.MarkDirty(this);
		}
	}
}
