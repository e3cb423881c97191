/*
 * Shows the grid's series marker list in a CollectionPropertiesViewer docked to fill the control.
 * The grid comes in through the constructor, and the viewer is created in OnLoad, which the marker
 * page calls right after adding this control to its panel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	public class ChartSeriesMarkerCollection : UserControl
	{
		#region Members

		bool _isLoading = false;
		WebGrid _control = null;

		#endregion

		#region Designer Generated Code
		private System.ComponentModel.IContainer components;
		#endregion

		public ChartSeriesMarkerCollection(WebGrid designControl)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			_control = designControl;
		}

		public void OnLoad()
		{
			_isLoading = true;

			this.SuspendLayout();

			NorroRa.WebUI.Editor.CollectionPropertiesViewer propertiesViewer = new NorroRa.WebUI.Editor.CollectionPropertiesViewer();
			// The viewer gets the marker Collection from the grid's chart settings. A null grid
			// passed to the constructor fails here with a NullReferenceException.
			propertiesViewer.InitializeCustomCollection(_control.ChartSettings.SeriesMarkerCollection.Collection);

			propertiesViewer.Dock = DockStyle.Fill;
			Controls.Add(propertiesViewer);

			_isLoading = false;

			this.ResumeLayout();
		}

    #region Implementation

		/// Clean up any resources being used.
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

		private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // ChartSeriesMarkerCollection
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "ChartSeriesMarkerCollection";
      this.Size = new System.Drawing.Size(530, 400);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
