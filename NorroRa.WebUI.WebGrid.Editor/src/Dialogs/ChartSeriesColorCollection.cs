/*
 * A filler control that shows the grid's series color list in a CollectionPropertiesViewer docked
 * to fill it. The constructor only stores the grid and OnLoad builds the viewer, so each OnLoad
 * call adds another viewer.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	public class ChartSeriesColorCollection : UserControl
	{
		#region Members

		bool _isLoading = false;
		WebGrid _control = null;

		#endregion

		#region Designer Generated Code
		private System.ComponentModel.IContainer components;
		#endregion

		public ChartSeriesColorCollection(WebGrid designControl)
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
			// The viewer gets the Collection object held in the grid's chart settings. A null grid
			// passed to the constructor fails here, not at construction.
			propertiesViewer.InitializeCustomCollection(_control.ChartSettings.SeriesColorCollection.Collection);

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
      // ChartSeriesColorCollection
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "ChartSeriesColorCollection";
      this.Size = new System.Drawing.Size(530, 400);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
