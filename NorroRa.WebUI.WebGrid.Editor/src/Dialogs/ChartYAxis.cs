#region directives
using System.Windows.Forms;
using System.ComponentModel;
#endregion

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>
	/// Represents the control to configure the chart's Y axis settings.
	/// </summary>
	public partial class ChartYAxis : UserControl
	{
		internal WebGrid _originalControl;
		WebGrid _control;
		internal LinkLabel _currentLink;

		bool _isLoading;
		bool _viewDesigner = true;

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the ChartYAxis class.
		/// </summary>
		public ChartYAxis()
		{
			InitializeComponent();

			// Hide the link until the pane is ready; the click handler below is the only way to
			// swap the pane for a full property grid.
			_seeAllLink.Visible = false;
		}
		#endregion

		#region OnInitialized
		/// <summary>
		/// Retrieves the design-time grid from the given root form and binds the feature pane to its settings.
		/// </summary>
		public void OnInitialized(UserControl rootForm)
		{
			// The explicit cast throws InvalidCastException if the design control is not a
			// WebGrid.
			this._control = Helper.GetDesignControl(rootForm);

			// Bind the pane to YAxis before OnShow calls ReflectValues, or there is no object to
			// read from.
			this._featurePane._object = this._control.ChartSettings.YAxis;
		}
		#endregion

		#region OnLoad
		/// <summary>
		/// Handles the Load event manually, since this control is hosted by another parent.
		/// </summary>
		public void OnLoad()
		{
			// Anchoring on all four sides lets the page resize with the host that holds it.
			this.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

			// This control is passed as the root form, so the design grid is looked up from its
			// own position in the host.
			this.OnInitialized(this);

			// OnInitialized must run first, so _control and the pane's object are set before
			// values are reflected.
			this.OnShow();
		}
		#endregion

		#region OnShow
		/// <summary>
		/// Handles the OnShow event manually and reflects the current values into the feature pane.
		/// </summary>
		public void OnShow()
		{
			this._isLoading = true;

			if (this._viewDesigner)
			{
				this._featurePane.ReflectValues();
			}
			this._isLoading = false;
		}
		#endregion

		#region _seeAllLink_LinkClicked
		/// <summary>
		/// Handles the _seeAllLink_LinkClicked event of the ChartYAxis class.
		/// </summary>
		/// <param name="sender">The object which generates the event.</param>
		/// <param name="e">Provides data for the event.</param>
		void _seeAllLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			PropertyGrid propGrid = new PropertyGrid();
			propGrid.Dock = DockStyle.Fill;
			// The grid edits the same YAxis object the pane is bound to, so changes appear in
			// both.
			propGrid.SelectedObject = this._control.ChartSettings.YAxis;
			propGrid.PropertySort = PropertySort.Alphabetical;
			// Hiding the content panel lets the docked grid fill the main panel in its place;
			// hiding the link stops a second click from adding another grid.
			this._contentPanel.Visible = false;
			this._seeAllLink.Visible = false;
			this._mainPanel.Controls.Add(propGrid);
		}
		#endregion

        #region Dispose
        /// <summary>
        /// Releases the unmanaged resources used by the ChartYAxis class
        /// and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
