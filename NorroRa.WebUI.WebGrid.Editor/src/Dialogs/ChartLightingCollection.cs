/*
 * Hosts a CollectionPropertiesViewer that fills the control and shows the grid's LightSources
 * collection.
 */
using System.Drawing;
using System.Windows.Forms;
using NorroRa.WebUI.WebGrid.Chart;
using NorroRa.WebUI.Editor;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    public class ChartLightingCollection : UserControl
    {
        bool _isLoading;
        WebGrid _control;
        private System.ComponentModel.IContainer components;

        public ChartLightingCollection(WebGrid designControl)
        {
            InitializeComponent();
            _control = designControl;
        }

        /// <summary>
        /// Builds a new viewer on each call, bound to the LightSources of the grid passed to the
        /// constructor, so that grid must be set first. Layout is suspended around the add so the
        /// docked viewer is laid out once, on ResumeLayout.
        /// </summary>
        public void OnLoad()
        {
            _isLoading = true;
            this.SuspendLayout();
            CollectionPropertiesViewer dcpView = new CollectionPropertiesViewer();
            dcpView.InitializeCustomCollection(_control.ChartSettings.LightModelSettings.LightSources);
            dcpView.Dock = DockStyle.Fill;
            this.Controls.Add(dcpView);

            _isLoading = false;
            this.ResumeLayout();
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ChartLightingCollection
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ChartLightingCollection";
            this.Size = new Size(530, 400);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
