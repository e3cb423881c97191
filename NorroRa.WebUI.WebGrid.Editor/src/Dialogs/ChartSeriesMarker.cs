/*
 * A settings page for the series marker options in a grid's chart settings. OnLoad anchors the
 * page, then OnInitialized finds the grid and docks a ChartSeriesMarkerCollection in the lower
 * panel, and OnShow sets the check box from the stored UsePredefinedCollection flag. Toggling the
 * box writes the flag back and hides the marker list while the predefined set is in use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
  public class ChartSeriesMarker : UserControl
  {
    #region Members

    internal WebGrid _originalControl = null;
    WebGrid _control = null;
    bool _isLoading = false;
    bool _viewDesigner = true;

    #endregion


    #region Designer Generated Code
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel _mainPanel;
    private System.Windows.Forms.Label _lblStartIndex;
    private System.Windows.Forms.CheckBox _cbUsePredefinedCollection;
    private System.Windows.Forms.Panel _collectionPanel;
    private System.Windows.Forms.TextBox _txtStartIndex;
    #endregion

    #region Constructors

    public ChartSeriesMarker()
    {
      InitializeComponent();
    }

    #endregion

    #region Basic

    public void OnInitialized(UserControl rootForm)
    {
      this.SuspendLayout();
      // OnShow and the check box handler read _control, so OnLoad calls this before OnShow. Each
      // call adds one more marker view.
      _control = Helper.GetDesignControl(rootForm);

      ChartSeriesMarkerCollection markers = new ChartSeriesMarkerCollection(_control);
      _collectionPanel.Controls.Add(markers);
      markers.OnLoad();
      markers.Dock = DockStyle.Fill;

      this.ResumeLayout();
    }

    public void OnLoad()
    {
      this.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;

      this.OnInitialized(this);
      this.OnShow();
    }

    public void OnShow()
    {
      _isLoading = true;

      if (_viewDesigner)
      {
        // If the stored flag differs from the box, this raises CheckedChanged, which writes the
        // same value back and refreshes the panel.
        _cbUsePredefinedCollection.Checked = _control.ChartSettings.SeriesMarkerCollection.UsePredefinedCollection;

        UpdateUI();
      }

      _isLoading = false;
    }

    #endregion

    #region Events

    private void _cbUsePredefinedCollection_CheckedChanged(object sender, EventArgs e)
    {
      _control.ChartSettings.SeriesMarkerCollection.UsePredefinedCollection = _cbUsePredefinedCollection.Checked;
      UpdateUI();
    }

    private void UpdateUI()
    {
      // Only the panel changes here. The start index label and box are hidden in
      // InitializeComponent, and no handler is attached to the box.
      _collectionPanel.Visible = !_cbUsePredefinedCollection.Checked;
    }

    #endregion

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
      this._mainPanel = new System.Windows.Forms.Panel();
      this._lblStartIndex = new System.Windows.Forms.Label();
      this._cbUsePredefinedCollection = new System.Windows.Forms.CheckBox();
      this._collectionPanel = new System.Windows.Forms.Panel();
      this._txtStartIndex = new System.Windows.Forms.TextBox();
      this._mainPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // _mainPanel
      // 
      this._mainPanel.Controls.Add(this._txtStartIndex);
      this._mainPanel.Controls.Add(this._lblStartIndex);
      this._mainPanel.Controls.Add(this._cbUsePredefinedCollection);
      this._mainPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this._mainPanel.Location = new System.Drawing.Point(0, 0);
      this._mainPanel.Name = "_mainPanel";
      this._mainPanel.Size = new System.Drawing.Size(530, 68);
      this._mainPanel.TabIndex = 1;
      // 
      // _lblStartIndex
      // 
      this._lblStartIndex.AutoSize = true;
      this._lblStartIndex.Location = new System.Drawing.Point(11, 38);
      this._lblStartIndex.Name = "_lblStartIndex";
      this._lblStartIndex.Size = new System.Drawing.Size(58, 13);
      this._lblStartIndex.TabIndex = 1;
      this._lblStartIndex.Text = "Start Index";
      this._lblStartIndex.Visible = false;
      // 
      // _cbUsePredefinedCollection
      // 
      this._cbUsePredefinedCollection.AutoSize = true;
      this._cbUsePredefinedCollection.Location = new System.Drawing.Point(14, 12);
      this._cbUsePredefinedCollection.Name = "_cbUsePredefinedCollection";
      this._cbUsePredefinedCollection.Size = new System.Drawing.Size(148, 17);
      this._cbUsePredefinedCollection.TabIndex = 0;
      this._cbUsePredefinedCollection.Text = "Use Predefined Collection";
      this._cbUsePredefinedCollection.UseVisualStyleBackColor = true;
      this._cbUsePredefinedCollection.CheckedChanged += new System.EventHandler(this._cbUsePredefinedCollection_CheckedChanged);
      // 
      // _collectionPanel
      // 
      this._collectionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._collectionPanel.Location = new System.Drawing.Point(0, 68);
      this._collectionPanel.Name = "_collectionPanel";
      this._collectionPanel.Size = new System.Drawing.Size(530, 332);
      this._collectionPanel.TabIndex = 2;
      // 
      // _txtStartIndex
      // 
      this._txtStartIndex.Location = new System.Drawing.Point(75, 35);
      this._txtStartIndex.Name = "_txtStartIndex";
      this._txtStartIndex.Size = new System.Drawing.Size(30, 20);
      this._txtStartIndex.TabIndex = 2;
      this._txtStartIndex.Visible = false;
      // 
      // ChartSeriesMarker
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._collectionPanel);
      this.Controls.Add(this._mainPanel);
      this.Name = "ChartSeriesMarker";
      this.Size = new System.Drawing.Size(530, 400);
      this._mainPanel.ResumeLayout(false);
      this._mainPanel.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
