/*
 * A user control that shows an editor for the chart categories of the WebGrid being designed.
 * OnLoad looks up the design-time grid and adds a CollectionPropertiesViewer, bound to that grid's
 * ChartCategoryCollection, that fills the whole control. The constructor only sets up the designer
 * container, so the control stays empty until OnLoad is called.
 */
using System.Drawing;
using System.Windows.Forms;
using NorroRa.WebUI.Editor;
using NorroRa.WebUI.WebGrid;
using System.ComponentModel;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>
	/// Defines the component that sets properties of categories.
	/// </summary>
	public class ChartCategoryCollection : System.Windows.Forms.UserControl
	{
		#region Fields


    #region components (0)

    //Required designer variable.

    private System.ComponentModel.IContainer components;

    #endregion components 
    #region other (2)

    private bool _isLoading;
    /// <summary>
    /// Grid returned by Helper.GetDesignControl in OnLoad; it stays null until OnLoad runs.
    /// </summary>
    private WebGrid _control;

    #endregion other 
    #endregion Fields

		# region Constructors

    /// <summary>
    /// Initialize new instance of the <see cref="ChartCategoryCollection"/> class.
    /// </summary>
    public ChartCategoryCollection()
    {
      InitializeComponent();
    }

    #endregion Constructors

    #region Methods

    #region implemention (2)

    public void OnLoad()
    {
      _isLoading = true;
      // Layout is suspended so that adding the docked viewer causes one layout pass at
      // ResumeLayout rather than several.
      this.SuspendLayout();
		
      _control = Helper.GetDesignControl(this);
      CollectionPropertiesViewer viewer;
      viewer = new CollectionPropertiesViewer();
      viewer.InitializeCustomCollection(_control.ChartCategoryCollection);
      viewer.Dock = DockStyle.Fill;

      // Each OnLoad call adds a new viewer, so a second call leaves two viewers in Controls.
      this.Controls.Add(viewer);

      _isLoading = false;

      this.ResumeLayout();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The container is created in InitializeComponent, so it is null only if disposal
				// happens before that call completes.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    #endregion implemention

    #region main_component_initialization (1)

    private void InitializeComponent() 
    {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }

    #endregion main_component_initialization 
    #endregion Methods
	}
}
