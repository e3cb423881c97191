using System.ComponentModel;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using NorroRa.WebUI.Editor;
using NorroRa.WebUI.WebGrid;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs {
	public partial class ChartStepLine : UserControl {

		/// <summary>
		/// Settings page for the step-line series; feature items bind by property path to the
		/// step-line settings object.
		/// </summary>
		internal WebGrid _originalControl;
		internal LinkLabel _currentLink;

		/// <summary>
		/// Null until OnInitialized runs; the link handler reads it.
		/// </summary>
		private WebGrid _control;
		private bool _isLoading = false;
		private bool _viewDesigner = true;

		public ChartStepLine() {
			InitializeComponent();

			// Hidden at start, so the grouped view shows unless code elsewhere shows the link.
			_seeAllLink.Visible = false;
		}
		#region Event handlers

		public void OnInitialized(UserControl rootForm) {
			_control = Helper.GetDesignControl(rootForm);
			// The pane reads and writes this settings object directly, so edits go straight to the
			// design-time grid.
			_featurePane._object = _control.ChartSettings.SeriesStepLineSettings.Settings;
		}

		public void OnLoad() {
			this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			// Must run before OnShow, since ReflectValues needs the pane's target object set.
			OnInitialized(this);
			OnShow();
		}

		public void OnShow() {
			_isLoading = true;
			if (_viewDesigner) {
				_featurePane.ReflectValues();
			}
			_isLoading = false;
		}

		private void _seeAllLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			PropertyGrid l = new PropertyGrid();
			l.Dock = DockStyle.Fill;
			l.SelectedObject = _control.ChartSettings.SeriesStepLineSettings.Settings;
			l.PropertySort = PropertySort.Alphabetical;
			// The grid is added rather than swapped in; nothing here restores the grouped view.
			_contentPanel.Visible = false;
			_seeAllLink.Visible = false;
			_mainPanel.Controls.Add(l);
		}
		#endregion
	}
}
