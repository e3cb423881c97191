/*
 * Carries a Windows Forms control as event data, fixed at construction and exposed read-only
 * through Control.
 */
namespace NorroRa.WebUI.WebGrid.Editor.Metro.Views
{
    public class ColumnSetDesignerEventArgs : System.EventArgs
    {
        private System.Windows.Forms.Control ctrl;

        public ColumnSetDesignerEventArgs(System.Windows.Forms.Control ctrl)
        {
            // The control is stored as given, including null, and never replaced.
            this.ctrl = ctrl;
        }

        public System.Windows.Forms.Control Control
        {
            get
            {
                return ctrl;
            }
        }
    }
}
