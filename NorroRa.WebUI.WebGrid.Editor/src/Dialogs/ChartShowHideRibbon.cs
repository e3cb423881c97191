/*
 * A WinForms editor panel that lets a designer switch three boolean settings of a chart's
 * show/hide ribbon object through a feature pane of checkboxes. OnLoad anchors the panel to all
 * four sides, then calls OnInitialized and OnShow in that order. OnInitialized takes the grid from
 * Helper.GetDesignControl and points the pane at that grid's ChartInteractiveUI.ShowOrHideRibbon.
 * OnShow then has the pane read the current values into its checkboxes. InitializeComponent builds
 * the nested panels and one feature holding three checkbox items, each bound by property name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>
	/// Editor panel whose feature pane toggles the ribbon's Visible, ShowDropZone and ShowFieldList
	/// properties.
	/// </summary>
	public class ChartShowHideRibbon : UserControl
	{
    #region Members

    internal WebGrid _originalControl = null;
    internal LinkLabel _currentLink = null;
    WebGrid _control = null;
    bool _isLoading = false;
    /// <summary>
    /// Nothing in this class changes this, so OnShow always reflects values.
    /// </summary>
    bool _viewDesigner = true;

    #endregion

    #region Designer Generated Code
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel _mainPanel;
    private System.Windows.Forms.Panel _contentPanel;
    private NorroRa.WebUI.WebGrid.Editor.Dialogs.FeaturePane _featurePane;
    #endregion

    #region Constructors

    public ChartShowHideRibbon()
    {
      InitializeComponent();
    }

    #endregion

    #region Basic

    public void OnInitialized(UserControl rootForm)
    {
      // If the helper returns null, the dereference on the next line throws.
      _control = Helper.GetDesignControl(rootForm);
      // Each feature item names a property; the pane applies those names to this object, so a
      // renamed property would no longer be edited here.
      _featurePane._object = _control.ChartInteractiveUI.ShowOrHideRibbon;
    }

    public void OnLoad()
    {
      this.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;

      // The pane's object must be assigned before ReflectValues runs, so initialization precedes
      // OnShow.
      this.OnInitialized(this);
      this.OnShow();
    }

    public void OnShow()
    {
      _isLoading = true;

      if (_viewDesigner)
      {
        // Loads the current property values into the checkboxes.
        _featurePane.ReflectValues();
      }

      _isLoading = false;
    }

    #endregion

    #region Implementation

    /// Clean up any resources being used.
    protected override void Dispose(bool disposing)
    {
      // Only the container is released here, and only on managed disposal; base cleanup runs in
      // both cases.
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
      NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature1 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem1 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem2 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem3 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      this._mainPanel = new System.Windows.Forms.Panel();
      this._contentPanel = new System.Windows.Forms.Panel();
      this._featurePane = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeaturePane();
      this._mainPanel.SuspendLayout();
      this._contentPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // _mainPanel
      // 
      this._mainPanel.Controls.Add(this._contentPanel);
      this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._mainPanel.Location = new System.Drawing.Point(0, 0);
      this._mainPanel.Name = "_mainPanel";
      this._mainPanel.Size = new System.Drawing.Size(530, 400);
      this._mainPanel.TabIndex = 1;
      // 
      // _contentPanel
      // 
      this._contentPanel.AutoScroll = true;
      this._contentPanel.Controls.Add(this._featurePane);
      this._contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._contentPanel.Location = new System.Drawing.Point(0, 0);
      this._contentPanel.Name = "_contentPanel";
      this._contentPanel.Size = new System.Drawing.Size(530, 400);
      this._contentPanel.TabIndex = 0;
      // 
      // _featurePane
      // 
      this._featurePane.Dock = System.Windows.Forms.DockStyle.Top;
      feature1.ContentHeight = 100;
      feature1.HeaderText = "Show or Hide Ribbon";
      featureItem1.Description = "Display \"Show or Hide\" Ribbon";
      featureItem1.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem1.Hints = null;
      featureItem1.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
      featureItem1.IsTriState = false;
      featureItem1.Object = null;
      featureItem1.PropertyName = "Visible";
      featureItem1.RadioSelectorHeight = 0;
      featureItem1.SupportImages = false;
      featureItem1.TextboxWidth = 0;
      featureItem2.Description = "Display drop zone initially";
      featureItem2.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem2.Hints = null;
      featureItem2.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
      featureItem2.IsTriState = false;
      featureItem2.Object = null;
      featureItem2.PropertyName = "ShowDropZone";
      featureItem2.RadioSelectorHeight = 0;
      featureItem2.SupportImages = false;
      featureItem2.TextboxWidth = 0;
      featureItem3.Description = "Display field list initially";
      featureItem3.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem3.Hints = null;
      featureItem3.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
      featureItem3.IsTriState = false;
      featureItem3.Object = null;
      featureItem3.PropertyName = "ShowFieldList";
      featureItem3.RadioSelectorHeight = 0;
      featureItem3.SupportImages = false;
      featureItem3.TextboxWidth = 0;
      feature1.Items.Add(featureItem1);
      feature1.Items.Add(featureItem2);
      feature1.Items.Add(featureItem3);
      feature1.UseTwoColumnsLayout = false;
      this._featurePane.Features.Add(feature1);
      this._featurePane.Location = new System.Drawing.Point(0, 0);
      this._featurePane.Name = "_featurePane";
      this._featurePane.Size = new System.Drawing.Size(530, 130);
      this._featurePane.TabIndex = 0;
      // 
      // ChartShowHideRibbon
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._mainPanel);
      this.Name = "ChartShowHideRibbon";
      this.Size = new System.Drawing.Size(530, 400);
      this._mainPanel.ResumeLayout(false);
      this._contentPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
