#region directives
using System.Windows.Forms;
using System.ComponentModel;
#endregion

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>
	/// Represents the control to configure the chart's wall settings.
	/// </summary>
	public partial class ChartWalls : UserControl
	{
		internal WebGrid _originalControl;
		WebGrid _control;

		bool _isLoading;
		bool _viewDesigner = true;

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the ChartWalls class.
		/// </summary>
		public ChartWalls()
		{
			InitializeComponent();
		}
		#endregion

		#region OnInitialized
		/// <summary>
		/// Retrieves the design-time grid from the given root form.
		/// </summary>
		public void OnInitialized(UserControl rootForm)
		{
			// The explicit cast throws InvalidCastException if the design control is not a
			// WebGrid.
			this._control = Helper.GetDesignControl(rootForm);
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

			// OnInitialized must run first so _control is set before the grid reads ChartWalls.
			this.OnShow();
		}
		#endregion

		#region OnShow
		/// <summary>
		/// Handles the OnShow event manually and shows the wall settings in a property grid.
		/// </summary>
		public void OnShow()
		{
			this._isLoading = true;

			if (this._viewDesigner)
			{
				// Each call adds a new grid to Controls, so a second OnShow would stack another
				// grid on top of the first.
				PropertyGrid propGrid = new PropertyGrid();
				propGrid.Dock = DockStyle.Fill;
				propGrid.SelectedObject = this._control.ChartSettings.ChartWalls;
				propGrid.PropertySort = PropertySort.Alphabetical;
				this.Controls.Add(propGrid);
			}
			this._isLoading = false;
		}
		#endregion

        #region Dispose
        /// <summary>
        /// Releases the unmanaged resources used by the ChartWalls class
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
