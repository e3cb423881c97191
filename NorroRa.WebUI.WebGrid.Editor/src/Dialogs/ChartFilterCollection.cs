using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using NorroRa.WebUI.Editor;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
  /// <summary>
  /// The pivot charting tree's "Chart Filter Collection" entry: the grid's ChartFilterCollection.
  /// </summary>
  public class ChartFilterCollection : System.Windows.Forms.UserControl
  {
    private bool _isLoading;
    private WebGrid _control;
    private System.ComponentModel.IContainer components;
    #region Constructor

    public ChartFilterCollection()
    {
      InitializeComponent();
    }

    #endregion

    #region Load

    public void OnLoad()
    {
      _isLoading = true;

      // Layout is suspended so adding the docked viewer lays out once at ResumeLayout.
      this.SuspendLayout();

      // The grid is looked up from this control, so OnLoad must run after the panel is placed in
      // its dialog.
      _control = Helper.GetDesignControl(this);
      CollectionPropertiesViewer _collectionViewer = new CollectionPropertiesViewer();
      // The viewer edits the grid's ChartFilterCollection directly.
      _collectionViewer.InitializeCustomCollection(_control.ChartFilterCollection);      
      _collectionViewer.Dock = DockStyle.Fill;
      this.Controls.Add(_collectionViewer);

      _isLoading = false;

      this.ResumeLayout();            
    }

    #endregion

    #region Dispose

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #endregion

    #region InitializeComponent

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      // 
      // ChartFilterCollection
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }

    #endregion
  }
}
