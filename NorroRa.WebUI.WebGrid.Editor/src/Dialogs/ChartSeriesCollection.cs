/*
 * Shows the grid's chart series collection in a CollectionPropertiesViewer that is built when
 * OnLoad runs, not in designer-generated controls.
 */
using System.ComponentModel;

using System.Windows.Forms;
using System.Drawing;
using System.CodeDom.Compiler;
using System.Resources;
using System.ComponentModel.Design;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	public class ChartSeriesCollection : System.Windows.Forms.UserControl
	{

		private NorroRa.WebUI.WebGrid.WebGrid _control;
		private bool _isLoading = false;

		private System.ComponentModel.IContainer components;
		
		public ChartSeriesCollection()
		{
			InitializeComponent();
		}

		public void OnLoad()
		{
			// Layout is suspended while the viewer is created, bound to ChartSeriesCollection and
			// docked to fill, then resumed once so it lays out a single time.
			_isLoading = true;
			this.SuspendLayout();
			_control = Helper.GetDesignControl(this);
			NorroRa.WebUI.Editor.CollectionPropertiesViewer collectionEditor = new NorroRa.WebUI.Editor.CollectionPropertiesViewer();
			collectionEditor.InitializeCustomCollection(_control.ChartSeriesCollection);
			collectionEditor.Dock = DockStyle.Fill;
			this.Controls.Add(collectionEditor);
			_isLoading = false;
			this.ResumeLayout();
		}
		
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
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Only sets up the component container and font scaling; all visible content comes from
		/// OnLoad.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
	}
}
