/*
 * Edits a WebGrid's series bar chart settings in a grouped pane of radio, checkbox and textbox
 * items, each bound by property path to one settings object. OnLoad anchors the control, then
 * OnInitialized looks up the design-time WebGrid and hands the pane
 * ChartSettings.SeriesBarSettings.Settings, then OnShow pushes the current values into the pane.
 * The link handler swaps the pane for a PropertyGrid over that same object. OnInitialized must run
 * before OnShow or the link handler, because both depend on the object it sets.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorroRa.WebUI.Editor;
using NorroRa.WebUI.WebGrid;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
  /// <summary>
  /// Defines the component that sets properties of WebGrid series bar.
  /// </summary>
  public class ChartBar : System.Windows.Forms.UserControl
  {
    #region Fields


    #region components (0)

    //Required designer variable.

    private System.ComponentModel.IContainer components;

    #endregion components 
    #region main_components (0)

    //Required designer variable.

    private System.Windows.Forms.Panel _mainPanel;
    private System.Windows.Forms.Panel _contentPanel;
    private FeaturePane _featurePane;
    private System.Windows.Forms.LinkLabel _seeAllLink;
    internal WebGrid _originalControl;
    /// <summary>
    /// Defaults to true; while true, OnShow reflects values into the pane.
    /// </summary>
    private bool _viewDesigner = true;
    /// <summary>
    /// True only while OnShow is running ReflectValues.
    /// </summary>
    private bool _isLoading;
    internal System.Windows.Forms.LinkLabel _currentLink;
    /// <summary>
    /// Set by OnInitialized and read by the link handler, so that handler needs OnInitialized to
    /// have run first.
    /// </summary>
    private WebGrid _control;

    #endregion main_components 
    #endregion Fields


    # region Constructors

    /// <summary>
    /// Initialize new instance of the <see cref="ChartBar"/> class.
    /// </summary>
    public ChartBar()
    {
      InitializeComponent();
      // The link is hidden on construction, so the full property grid is reachable only if
      // something else makes it visible.
      _seeAllLink.Visible = false;
    }

    # endregion Constructors

    # region Methods

    #region implemention (6)

    public void OnInitialized(System.Windows.Forms.UserControl rootForm)
    {
      this._control = Helper.GetDesignControl(rootForm);
      // The pane edits the bar settings object directly; every item's PropertyName, such as
      // "SeriesLegend.Format", is resolved against this object.
      this._featurePane._object = this._control.ChartSettings.SeriesBarSettings.Settings;
    }

    public void OnLoad()
    {
      // Anchoring all four sides makes the control stretch with its parent on resize.
      this.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;

      // Runs before OnShow so the pane already holds the settings object when ReflectValues reads
      // it.
      OnInitialized(this);
      OnShow();
    }

    public void OnShow()
    {
      // The flag is raised while the pane reflects current values, so change handlers can tell
      // loading from user edits.
      this._isLoading = true;

      // With the designer view off, values are not reflected into the pane.
      if (this._viewDesigner)
      {
        this._featurePane.ReflectValues();
      }

      this._isLoading = false;
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Owned components are released only on an explicit Dispose, not on the finalizer path.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }
    # endregion implemention

    #region main_component_initialization (1)

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature1 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem1 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem2 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem3 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem4 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem5 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature2 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem6 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem7 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem8 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem9 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature3 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem10 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem11 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature4 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem12 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem13 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem14 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem15 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem16 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature5 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem17 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem18 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem19 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem20 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem21 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem22 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureItem23 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      this._mainPanel = new System.Windows.Forms.Panel();
      this._contentPanel = new System.Windows.Forms.Panel();
      this._featurePane = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeaturePane();
      this._seeAllLink = new System.Windows.Forms.LinkLabel();
      this._mainPanel.SuspendLayout();
      this._contentPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // _mainPanel
      // 
      this._mainPanel.Controls.Add(this._contentPanel);
      this._mainPanel.Controls.Add(this._seeAllLink);
      this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._mainPanel.Location = new System.Drawing.Point(0, 0);
      this._mainPanel.Name = "_mainPanel";
      this._mainPanel.Size = new System.Drawing.Size(530, 400);
      this._mainPanel.TabIndex = 3;
      // 
      // _contentPanel
      // 
      this._contentPanel.AutoScroll = true;
      this._contentPanel.Controls.Add(this._featurePane);
      this._contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._contentPanel.Location = new System.Drawing.Point(0, 0);
      this._contentPanel.Name = "_contentPanel";
      this._contentPanel.Size = new System.Drawing.Size(530, 381);
      this._contentPanel.TabIndex = 6;
      // 
      // _featurePane
      // 
      this._featurePane.Dock = System.Windows.Forms.DockStyle.Top;
      feature1.ContentHeight = 160;
      feature1.HeaderText = "Series Bar";
      featureItem1.Description = "Fill Type";
      featureItem1.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem1.Hints = null;
      featureItem1.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
      featureItem1.IsTriState = false;
      featureItem1.Object = null;
      featureItem1.PropertyName = "ChartFillType";
      featureItem1.RadioSelectorHeight = 0;
      featureItem1.SupportImages = false;
      featureItem1.TextboxWidth = 0;
      featureItem2.Description = "Use Origin";
      featureItem2.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem2.Hints = null;
      featureItem2.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
      featureItem2.IsTriState = false;
      featureItem2.Object = null;
      featureItem2.PropertyName = "UseOrigin";
      featureItem2.RadioSelectorHeight = 0;
      featureItem2.SupportImages = false;
      featureItem2.TextboxWidth = 0;
      featureItem3.Description = "Origin";
      featureItem3.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem3.Hints = null;
      featureItem3.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureItem3.IsTriState = false;
      featureItem3.Object = null;
      featureItem3.PropertyName = "Origin";
      featureItem3.RadioSelectorHeight = 0;
      featureItem3.SupportImages = false;
      featureItem3.TextboxWidth = 30;
      featureItem4.Description = "Depth Percent";
      featureItem4.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem4.Hints = "Depth of the bars in percents";
      featureItem4.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureItem4.IsTriState = false;
      featureItem4.Object = null;
      featureItem4.PropertyName = "DepthPercent";
      featureItem4.RadioSelectorHeight = 0;
      featureItem4.SupportImages = false;
      featureItem4.TextboxWidth = 30;
      featureItem5.Description = "Width Percent";
      featureItem5.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem5.Hints = "Width of the bars in percents";
      featureItem5.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureItem5.IsTriState = false;
      featureItem5.Object = null;
      featureItem5.PropertyName = "WidthPercent";
      featureItem5.RadioSelectorHeight = 0;
      featureItem5.SupportImages = false;
      featureItem5.TextboxWidth = 30;
      feature1.Items.Add(featureItem1);
      feature1.Items.Add(featureItem2);
      feature1.Items.Add(featureItem3);
      feature1.Items.Add(featureItem4);
      feature1.Items.Add(featureItem5);
      feature1.UseTwoColumnsLayout = false;
      feature2.ContentHeight = 350;
      feature2.HeaderText = "Bar Shape";
      featureItem6.Description = "Bar Shape";
      featureItem6.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      featureItem6.Hints = null;
      featureItem6.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
      featureItem6.IsTriState = false;
      featureItem6.Object = null;
      featureItem6.PropertyName = "BarShape";
      featureItem6.RadioSelectorHeight = 220;
      featureItem6.SupportImages = false;
      featureItem6.TextboxWidth = 0;
      featureItem7.Description = "Has Top Edge";
      featureItem7.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem7.Hints = null;
      featureItem7.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
      featureItem7.IsTriState = false;
      featureItem7.Object = null;
      featureItem7.PropertyName = "HasTopEdge";
      featureItem7.RadioSelectorHeight = 0;
      featureItem7.SupportImages = false;
      featureItem7.TextboxWidth = 0;
      featureItem8.Description = "Has Bottom Edge";
      featureItem8.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem8.Hints = null;
      featureItem8.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
      featureItem8.IsTriState = false;
      featureItem8.Object = null;
      featureItem8.PropertyName = "HasBottomEdge";
      featureItem8.RadioSelectorHeight = 0;
      featureItem8.SupportImages = false;
      featureItem8.TextboxWidth = 0;
      featureItem9.Description = "Bar Edge Percent";
      featureItem9.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem9.Hints = "Edge percent of smooth edge bar and cut edge bar";
      featureItem9.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureItem9.IsTriState = false;
      featureItem9.Object = null;
      featureItem9.PropertyName = "BarEdgePercent";
      featureItem9.RadioSelectorHeight = 0;
      featureItem9.SupportImages = false;
      featureItem9.TextboxWidth = 30;
      feature2.Items.Add(featureItem6);
      feature2.Items.Add(featureItem7);
      feature2.Items.Add(featureItem8);
      feature2.Items.Add(featureItem9);
      feature2.UseTwoColumnsLayout = false;
      feature3.ContentHeight = 80;
      feature3.HeaderText = "Series Legend";
      featureItem10.Description = "Legend Formatting";
      featureItem10.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem10.Hints = "Predefined keywords: <label>, <value>, <percent>, <total>";
      featureItem10.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureItem10.IsTriState = false;
      featureItem10.Object = null;
      featureItem10.PropertyName = "SeriesLegend.Format";
      featureItem10.RadioSelectorHeight = 0;
      featureItem10.SupportImages = false;
      featureItem10.TextboxWidth = 200;
      featureItem11.Description = "LegendMode";
      featureItem11.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem11.Hints = null;
      featureItem11.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
      featureItem11.IsTriState = false;
      featureItem11.Object = null;
      featureItem11.PropertyName = "SeriesLegend.Mode";
      featureItem11.RadioSelectorHeight = 0;
      featureItem11.SupportImages = false;
      featureItem11.TextboxWidth = 0;
      feature3.Items.Add(featureItem10);
      feature3.Items.Add(featureItem11);
      feature3.UseTwoColumnsLayout = false;
      feature4.ContentHeight = 160;
      feature4.HeaderText = "Data Label";
      featureItem12.Description = "Show Data Label";
      featureItem12.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem12.Hints = null;
      featureItem12.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
      featureItem12.IsTriState = false;
      featureItem12.Object = null;
      featureItem12.PropertyName = "DataLabelStyle.Visible";
      featureItem12.RadioSelectorHeight = 0;
      featureItem12.SupportImages = false;
      featureItem12.TextboxWidth = 0;
      featureItem13.Description = "Data Label Formatting";
      featureItem13.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem13.Hints = "Predefined keywords: <label>, <value>, <percent>, <total>";
      featureItem13.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureItem13.IsTriState = false;
      featureItem13.Object = null;
      featureItem13.PropertyName = "DataLabelStyle.Format";
      featureItem13.RadioSelectorHeight = 0;
      featureItem13.SupportImages = false;
      featureItem13.TextboxWidth = 200;
      featureItem14.Description = "Vertical Alignment";
      featureItem14.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem14.Hints = null;
      featureItem14.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
      featureItem14.IsTriState = false;
      featureItem14.Object = null;
      featureItem14.PropertyName = "DataLabelStyle.VerticalAlign";
      featureItem14.RadioSelectorHeight = 0;
      featureItem14.SupportImages = false;
      featureItem14.TextboxWidth = 0;
      featureItem15.Description = "Arrow Length";
      featureItem15.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem15.Hints = null;
      featureItem15.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureItem15.IsTriState = false;
      featureItem15.Object = null;
      featureItem15.PropertyName = "DataLabelStyle.ArrowLength";
      featureItem15.RadioSelectorHeight = 0;
      featureItem15.SupportImages = false;
      featureItem15.TextboxWidth = 30;
      featureItem16.Description = "Arrow Pointer Length";
      featureItem16.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem16.Hints = null;
      featureItem16.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureItem16.IsTriState = false;
      featureItem16.Object = null;
      featureItem16.PropertyName = "DataLabelStyle.ArrowPointerLength";
      featureItem16.RadioSelectorHeight = 0;
      featureItem16.SupportImages = false;
      featureItem16.TextboxWidth = 30;
      feature4.Items.Add(featureItem12);
      feature4.Items.Add(featureItem13);
      feature4.Items.Add(featureItem14);
      feature4.Items.Add(featureItem15);
      feature4.Items.Add(featureItem16);
      feature4.UseTwoColumnsLayout = false;
      feature5.ContentHeight = 360;
      feature5.HeaderText = "Interactivity";
      featureItem17.Description = "Enable interactivity style";
      featureItem17.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem17.Hints = "By enabling this you can show tooltip and attach event handler when user click on " +
    "the chart object.";
      featureItem17.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
      featureItem17.IsTriState = false;
      featureItem17.Object = null;
      featureItem17.PropertyName = "InteractiveStyle.Enabled";
      featureItem17.RadioSelectorHeight = 0;
      featureItem17.SupportImages = false;
      featureItem17.TextboxWidth = 0;
      featureItem18.Description = "Tooltip Formatting";
      featureItem18.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem18.Hints = "Predefined keywords: <label>, <value>, <percent>, <total>";
      featureItem18.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureItem18.IsTriState = false;
      featureItem18.Object = null;
      featureItem18.PropertyName = "InteractiveStyle.ToolTip";
      featureItem18.RadioSelectorHeight = 0;
      featureItem18.SupportImages = false;
      featureItem18.TextboxWidth = 200;
      featureItem19.Description = "Cursor Type";
      featureItem19.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      featureItem19.Hints = null;
      featureItem19.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
      featureItem19.IsTriState = false;
      featureItem19.Object = null;
      featureItem19.PropertyName = "InteractiveStyle.CursorType";
      featureItem19.RadioSelectorHeight = 150;
      featureItem19.SupportImages = false;
      featureItem19.TextboxWidth = 0;
      featureItem20.Description = "OnMouseOver";
      featureItem20.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem20.Hints = null;
      featureItem20.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureItem20.IsTriState = false;
      featureItem20.Object = null;
      featureItem20.PropertyName = "InteractiveStyle.OnMouseOver";
      featureItem20.RadioSelectorHeight = 0;
      featureItem20.SupportImages = false;
      featureItem20.TextboxWidth = 200;
      featureItem21.Description = "OnMouseOut";
      featureItem21.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem21.Hints = null;
      featureItem21.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureItem21.IsTriState = false;
      featureItem21.Object = null;
      featureItem21.PropertyName = "InteractiveStyle.OnMouseOut";
      featureItem21.RadioSelectorHeight = 0;
      featureItem21.SupportImages = false;
      featureItem21.TextboxWidth = 200;
      featureItem22.Description = "OnClick";
      featureItem22.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem22.Hints = null;
      featureItem22.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureItem22.IsTriState = false;
      featureItem22.Object = null;
      featureItem22.PropertyName = "InteractiveStyle.OnClick";
      featureItem22.RadioSelectorHeight = 0;
      featureItem22.SupportImages = false;
      featureItem22.TextboxWidth = 200;
      featureItem23.Description = "OnDoubleClick";
      featureItem23.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureItem23.Hints = null;
      featureItem23.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureItem23.IsTriState = false;
      featureItem23.Object = null;
      featureItem23.PropertyName = "InteractiveStyle.OnDoubleClick";
      featureItem23.RadioSelectorHeight = 0;
      featureItem23.SupportImages = false;
      featureItem23.TextboxWidth = 200;
      feature5.Items.Add(featureItem17);
      feature5.Items.Add(featureItem18);
      feature5.Items.Add(featureItem19);
      feature5.Items.Add(featureItem20);
      feature5.Items.Add(featureItem21);
      feature5.Items.Add(featureItem22);
      feature5.Items.Add(featureItem23);
      feature5.UseTwoColumnsLayout = false;
      this._featurePane.Features.Add(feature1);
      this._featurePane.Features.Add(feature2);
      this._featurePane.Features.Add(feature3);
      this._featurePane.Features.Add(feature4);
      this._featurePane.Features.Add(feature5);
      this._featurePane.Location = new System.Drawing.Point(0, 0);
      this._featurePane.Name = "_featurePane";
      this._featurePane.Size = new System.Drawing.Size(513, 1190);
      this._featurePane.TabIndex = 0;
      // 
      // _seeAllLink
      // 
      this._seeAllLink.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
      this._seeAllLink.Dock = System.Windows.Forms.DockStyle.Bottom;
      this._seeAllLink.LinkColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(21)), ((System.Byte)(110)));
      this._seeAllLink.Location = new System.Drawing.Point(0, 381);
      this._seeAllLink.Name = "_seeAllLink";
      this._seeAllLink.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
      this._seeAllLink.Size = new System.Drawing.Size(530, 19);
      this._seeAllLink.TabIndex = 4;
      this._seeAllLink.TabStop = true;
      this._seeAllLink.Text = "See all properties";
      this._seeAllLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._seeAllLink_LinkClicked);
      // 
      // ChartBar
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._mainPanel);
      this.Name = "ChartBar";
      this.Size = new System.Drawing.Size(530, 400);
      this._mainPanel.ResumeLayout(false);
      this._contentPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion main_component_initialization 
    #region other (1)

    /// <summary>
    /// Adds a PropertyGrid in place of the grouped pane; the link hides itself, so this runs at
    /// most once per control.
    /// </summary>
    private void _seeAllLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      PropertyGrid grid = new PropertyGrid();
      grid.Dock = DockStyle.Fill;
      // The grid edits the same settings object as the feature pane, so edits in either view reach
      // the same object.
      grid.SelectedObject = this._control.ChartSettings.SeriesBarSettings.Settings;
      // Lists properties by name rather than by category.
      grid.PropertySort = PropertySort.Alphabetical;
      // The grouped panes and the link are hidden rather than removed; nothing shown here restores
      // them, so the grid stays for the life of the control.
      _contentPanel.Visible = false;
      this._seeAllLink.Visible = false;
      // With the content panel and link hidden, the Fill-docked grid takes the whole main panel.
      this._mainPanel.Controls.Add(grid);
    }

    #endregion other 
    #endregion Methods
  }
}
