/*
 * Shows the grid's text items for editing. OnLoad gets the design-time grid and fills this control
 * with a collection viewer bound to LayoutSettings.TextSettings.TextItems.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using NorroRa.WebUI.Editor;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs 
{
	public partial class TextSettings : UserControl
	{
		

        private bool _isLoading = false;
        private WebGrid _control;

		public TextSettings()
		{
			InitializeComponent();	
		}

        public void OnLoad()
        {
            this._isLoading = true;

            this.SuspendLayout();
            this._control = Helper.GetDesignControl(this);

            // Each call to OnLoad adds a new viewer. Layout stays suspended until the viewer has
            // been docked and added.
            CollectionPropertiesViewer viewer = new CollectionPropertiesViewer();
            viewer.InitializeCustomCollection(this._control.LayoutSettings.TextSettings.TextItems);

            viewer.Dock = DockStyle.Fill;
            this.Controls.Add(viewer);
            

            this._isLoading = false;
            this.ResumeLayout();
        }

        private void TextSettings_Load(object sender, EventArgs e)
        {
        
        }

	}
}
