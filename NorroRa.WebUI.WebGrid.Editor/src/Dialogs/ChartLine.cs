using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
  public class ChartLine : UserControl
{
    internal WebGrid _originalControl; //originalControl
    internal LinkLabel _currentLink;
    WebGrid _control; //control

    bool _isLoading;

    /// <summary>
    /// The feature pane is the starting view, with the link hidden.
    /// </summary>
    public ChartLine() { InitializeComponent(); _seeAllLink.Visible = false; }

    private bool _viewDesigner = true; //viewDesigner

    public void OnInitialized(UserControl rootForm) //OnInitialized
    {
        _control = Helper.GetDesignControl(rootForm);
        _featurePane._object = _control.ChartSettings.SeriesLineSettings.Settings;
    }

    public void OnLoad() //OnLoad
    {
        this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

        OnInitialized(this);        
        // Binding must run before OnShow, because ReflectValues reads from the settings object
        // that OnInitialized assigns to the pane.
        OnShow();
    }

    public void OnShow() //OnShow
    {
        // The flag stays set only while the pane is filled from the settings, marking that as a
        // load rather than a user edit.
        _isLoading = true;

        if (_viewDesigner)
            _featurePane.ReflectValues();

        _isLoading = false;
    }

    private void _seeAllLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // The grid edits the same settings object as the feature pane, so changes made in either
        // view apply to that one object.
        PropertyGrid p = new PropertyGrid();
        p.Dock = DockStyle.Fill;
        p.SelectedObject = _control.ChartSettings.SeriesLineSettings.Settings;
        p.PropertySort = PropertySort.Alphabetical;

        _contentPanel.Visible = false;
        // Hiding the link keeps a second click from adding another grid on top of the first.
        _seeAllLink.Visible = false;

        _mainPanel.Controls.Add(p);
    }

    #region Component Designer generated code


    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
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

    #endregion

    void InitializeComponent()
    {
      this._mainPanel = new Panel();
      this._contentPanel = new Panel();
      this._featurePane = new FeaturePane();
      FeatureItem Chart_SeriesLineSettings_ChartFillType = new FeatureItem();
      FeatureItem Chart_SeriesLineSettings_LineSegmentShape = new FeatureItem();
      FeatureItem Chart_SeriesLineSettings_LineSize = new FeatureItem();
      FeatureItem Chart_SeriesLineSettings_DepthPercent = new FeatureItem();
      Feature Chart_SeriesLineSettings = new Feature();
      FeatureItem Chart_SeriesLegend_Format = new FeatureItem();
      FeatureItem Chart_SeriesLegend_Mode = new FeatureItem();
      Feature Chart_SeriesLegend = new Feature();
      FeatureItem Chart_Ver1_DataLabelStyle_Visible = new FeatureItem();
      FeatureItem Chart_Ver1_DataLabelStyle_Format = new FeatureItem();
      FeatureItem Chart_Ver1_DataLabelStyle_VerticalAlign = new FeatureItem();
      FeatureItem Chart_Ver1_DataLabelStyle_ArrowLength = new FeatureItem();
      FeatureItem Chart_Ver1_DataLabelStyle_ArrowPointerLength = new FeatureItem();
      Feature Chart_Ver1_DataLabelStyle = new Feature();
      FeatureItem InteractiveGridSetup_Enabled = new FeatureItem();
      FeatureItem InteractiveGridSetup_ToolTip = new FeatureItem();
      FeatureItem InteractiveGridSetup_CursorType = new FeatureItem();
      FeatureItem InteractiveGridSetup_OnMouseOver = new FeatureItem();
      FeatureItem InteractiveGridSetup_OnMouseOut = new FeatureItem();
      FeatureItem InteractiveGridSetup_OnClick = new FeatureItem();
      FeatureItem InteractiveGridSetup_OnDoubleClick = new FeatureItem();
      Feature InteractiveGridSetup = new Feature();
      this._seeAllLink = new LinkLabel();
      this._mainPanel.SuspendLayout();
      this._contentPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // _mainPanel
      // 
      this._mainPanel.Controls.Add(this._contentPanel);
      this._mainPanel.Controls.Add(this._seeAllLink);
      this._mainPanel.Dock = DockStyle.Fill;
      this._mainPanel.Location = new Point(0, 0);
      this._mainPanel.Name = "_mainPanel";
      this._mainPanel.Size = new Size(530, 400);
      this._mainPanel.TabIndex = 4;
      // 
      // _contentPanel
      // 
      this._contentPanel.AutoScroll = true;
      this._contentPanel.Controls.Add(this._featurePane);
      this._contentPanel.Dock = DockStyle.Fill;
      this._contentPanel.Location = new Point(0, 0);
      this._contentPanel.Name = "_contentPanel";
      this._contentPanel.Size = new Size(530, 381);
      this._contentPanel.TabIndex = 6;
      // 
      // _featurePane
      // 
      this._featurePane.Dock = DockStyle.Top;
      Chart_SeriesLineSettings.ContentHeight = 160;
      Chart_SeriesLineSettings.HeaderText = "Series Line";
      Chart_SeriesLineSettings_ChartFillType.Description = "Fill Type";
      Chart_SeriesLineSettings_ChartFillType.FlowDirection = FlowDirection.LeftToRight;
      Chart_SeriesLineSettings_ChartFillType.Hints = null;
      Chart_SeriesLineSettings_ChartFillType.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
      Chart_SeriesLineSettings_ChartFillType.IsTriState = false;
      Chart_SeriesLineSettings_ChartFillType.Object = null;
      Chart_SeriesLineSettings_ChartFillType.PropertyName = "ChartFillType";
      Chart_SeriesLineSettings_ChartFillType.RadioSelectorHeight = 0;
      Chart_SeriesLineSettings_ChartFillType.SupportImages = false;
      Chart_SeriesLineSettings_ChartFillType.TextboxWidth = 0;
      Chart_SeriesLineSettings_LineSegmentShape.Description = "Line Shape";
      Chart_SeriesLineSettings_LineSegmentShape.FlowDirection = FlowDirection.LeftToRight;
      Chart_SeriesLineSettings_LineSegmentShape.Hints = null;
      Chart_SeriesLineSettings_LineSegmentShape.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
      Chart_SeriesLineSettings_LineSegmentShape.IsTriState = false;
      Chart_SeriesLineSettings_LineSegmentShape.Object = null;
      Chart_SeriesLineSettings_LineSegmentShape.PropertyName = "LineSegmentShape";
      Chart_SeriesLineSettings_LineSegmentShape.RadioSelectorHeight = 0;
      Chart_SeriesLineSettings_LineSegmentShape.SupportImages = false;
      Chart_SeriesLineSettings_LineSegmentShape.TextboxWidth = 0;
      Chart_SeriesLineSettings_LineSize.Description = "Line Size";
      Chart_SeriesLineSettings_LineSize.FlowDirection = FlowDirection.LeftToRight;
      Chart_SeriesLineSettings_LineSize.Hints = null;
      Chart_SeriesLineSettings_LineSize.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      Chart_SeriesLineSettings_LineSize.IsTriState = false;
      Chart_SeriesLineSettings_LineSize.Object = null;
      Chart_SeriesLineSettings_LineSize.PropertyName = "LineSize";
      Chart_SeriesLineSettings_LineSize.RadioSelectorHeight = 0;
      Chart_SeriesLineSettings_LineSize.SupportImages = false;
      Chart_SeriesLineSettings_LineSize.TextboxWidth = 30;
      Chart_SeriesLineSettings_DepthPercent.Description = "Depth Percent";
      Chart_SeriesLineSettings_DepthPercent.FlowDirection = FlowDirection.LeftToRight;
      Chart_SeriesLineSettings_DepthPercent.Hints = "Depth of the bars in percents";
      Chart_SeriesLineSettings_DepthPercent.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      Chart_SeriesLineSettings_DepthPercent.IsTriState = false;
      Chart_SeriesLineSettings_DepthPercent.Object = null;
      Chart_SeriesLineSettings_DepthPercent.PropertyName = "DepthPercent";
      Chart_SeriesLineSettings_DepthPercent.RadioSelectorHeight = 0;
      Chart_SeriesLineSettings_DepthPercent.SupportImages = false;
      Chart_SeriesLineSettings_DepthPercent.TextboxWidth = 30;
      Chart_SeriesLineSettings.Items.Add(Chart_SeriesLineSettings_ChartFillType);
      Chart_SeriesLineSettings.Items.Add(Chart_SeriesLineSettings_LineSegmentShape);
      Chart_SeriesLineSettings.Items.Add(Chart_SeriesLineSettings_LineSize);
      Chart_SeriesLineSettings.Items.Add(Chart_SeriesLineSettings_DepthPercent);
      Chart_SeriesLineSettings.UseTwoColumnsLayout = false;
      Chart_SeriesLegend.ContentHeight = 80;
      Chart_SeriesLegend.HeaderText = "Series Legend";
      Chart_SeriesLegend_Format.Description = "Legend Formatting";
      Chart_SeriesLegend_Format.FlowDirection = FlowDirection.LeftToRight;
      Chart_SeriesLegend_Format.Hints = "Predefined keywords: <label>, <value>, <percent>, <total>";
      Chart_SeriesLegend_Format.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      Chart_SeriesLegend_Format.IsTriState = false;
      Chart_SeriesLegend_Format.Object = null;
      Chart_SeriesLegend_Format.PropertyName = "SeriesLegend.Format";
      Chart_SeriesLegend_Format.RadioSelectorHeight = 0;
      Chart_SeriesLegend_Format.SupportImages = false;
      Chart_SeriesLegend_Format.TextboxWidth = 200;
      Chart_SeriesLegend_Mode.Description = "LegendMode";
      Chart_SeriesLegend_Mode.FlowDirection = FlowDirection.LeftToRight;
      Chart_SeriesLegend_Mode.Hints = null;
      Chart_SeriesLegend_Mode.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
      Chart_SeriesLegend_Mode.IsTriState = false;
      Chart_SeriesLegend_Mode.Object = null;
      Chart_SeriesLegend_Mode.PropertyName = "SeriesLegend.Mode";
      Chart_SeriesLegend_Mode.RadioSelectorHeight = 0;
      Chart_SeriesLegend_Mode.SupportImages = false;
      Chart_SeriesLegend_Mode.TextboxWidth = 0;
      Chart_SeriesLegend.Items.Add(Chart_SeriesLegend_Format);
      Chart_SeriesLegend.Items.Add(Chart_SeriesLegend_Mode);
      Chart_SeriesLegend.UseTwoColumnsLayout = false;
      Chart_Ver1_DataLabelStyle.ContentHeight = 160;
      Chart_Ver1_DataLabelStyle.HeaderText = "Data Label";
      Chart_Ver1_DataLabelStyle_Visible.Description = "Show Data Label";
      Chart_Ver1_DataLabelStyle_Visible.FlowDirection = FlowDirection.LeftToRight;
      Chart_Ver1_DataLabelStyle_Visible.Hints = null;
      Chart_Ver1_DataLabelStyle_Visible.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
      Chart_Ver1_DataLabelStyle_Visible.IsTriState = false;
      Chart_Ver1_DataLabelStyle_Visible.Object = null;
      Chart_Ver1_DataLabelStyle_Visible.PropertyName = "DataLabelStyle.Visible";
      Chart_Ver1_DataLabelStyle_Visible.RadioSelectorHeight = 0;
      Chart_Ver1_DataLabelStyle_Visible.SupportImages = false;
      Chart_Ver1_DataLabelStyle_Visible.TextboxWidth = 0;
      Chart_Ver1_DataLabelStyle_Format.Description = "Data Label Formatting";
      Chart_Ver1_DataLabelStyle_Format.FlowDirection = FlowDirection.LeftToRight;
      Chart_Ver1_DataLabelStyle_Format.Hints = "Predefined keywords: <label>, <value>, <percent>, <total>";
      Chart_Ver1_DataLabelStyle_Format.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      Chart_Ver1_DataLabelStyle_Format.IsTriState = false;
      Chart_Ver1_DataLabelStyle_Format.Object = null;
      Chart_Ver1_DataLabelStyle_Format.PropertyName = "DataLabelStyle.Format";
      Chart_Ver1_DataLabelStyle_Format.RadioSelectorHeight = 0;
      Chart_Ver1_DataLabelStyle_Format.SupportImages = false;
      Chart_Ver1_DataLabelStyle_Format.TextboxWidth = 200;
      Chart_Ver1_DataLabelStyle_VerticalAlign.Description = "Vertical Alignment";
      Chart_Ver1_DataLabelStyle_VerticalAlign.FlowDirection = FlowDirection.LeftToRight;
      Chart_Ver1_DataLabelStyle_VerticalAlign.Hints = null;
      Chart_Ver1_DataLabelStyle_VerticalAlign.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
      Chart_Ver1_DataLabelStyle_VerticalAlign.IsTriState = false;
      Chart_Ver1_DataLabelStyle_VerticalAlign.Object = null;
      Chart_Ver1_DataLabelStyle_VerticalAlign.PropertyName = "DataLabelStyle.VerticalAlign";
      Chart_Ver1_DataLabelStyle_VerticalAlign.RadioSelectorHeight = 0;
      Chart_Ver1_DataLabelStyle_VerticalAlign.SupportImages = false;
      Chart_Ver1_DataLabelStyle_VerticalAlign.TextboxWidth = 0;
      Chart_Ver1_DataLabelStyle_ArrowLength.Description = "Arrow Length";
      Chart_Ver1_DataLabelStyle_ArrowLength.FlowDirection = FlowDirection.LeftToRight;
      Chart_Ver1_DataLabelStyle_ArrowLength.Hints = null;
      Chart_Ver1_DataLabelStyle_ArrowLength.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      Chart_Ver1_DataLabelStyle_ArrowLength.IsTriState = false;
      Chart_Ver1_DataLabelStyle_ArrowLength.Object = null;
      Chart_Ver1_DataLabelStyle_ArrowLength.PropertyName = "DataLabelStyle.ArrowLength";
      Chart_Ver1_DataLabelStyle_ArrowLength.RadioSelectorHeight = 0;
      Chart_Ver1_DataLabelStyle_ArrowLength.SupportImages = false;
      Chart_Ver1_DataLabelStyle_ArrowLength.TextboxWidth = 30;
      Chart_Ver1_DataLabelStyle_ArrowPointerLength.Description = "Arrow Pointer Length";
      Chart_Ver1_DataLabelStyle_ArrowPointerLength.FlowDirection = FlowDirection.LeftToRight;
      Chart_Ver1_DataLabelStyle_ArrowPointerLength.Hints = null;
      Chart_Ver1_DataLabelStyle_ArrowPointerLength.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      Chart_Ver1_DataLabelStyle_ArrowPointerLength.IsTriState = false;
      Chart_Ver1_DataLabelStyle_ArrowPointerLength.Object = null;
      Chart_Ver1_DataLabelStyle_ArrowPointerLength.PropertyName = "DataLabelStyle.ArrowPointerLength";
      Chart_Ver1_DataLabelStyle_ArrowPointerLength.RadioSelectorHeight = 0;
      Chart_Ver1_DataLabelStyle_ArrowPointerLength.SupportImages = false;
      Chart_Ver1_DataLabelStyle_ArrowPointerLength.TextboxWidth = 30;
      Chart_Ver1_DataLabelStyle.Items.Add(Chart_Ver1_DataLabelStyle_Visible);
      Chart_Ver1_DataLabelStyle.Items.Add(Chart_Ver1_DataLabelStyle_Format);
      Chart_Ver1_DataLabelStyle.Items.Add(Chart_Ver1_DataLabelStyle_VerticalAlign);
      Chart_Ver1_DataLabelStyle.Items.Add(Chart_Ver1_DataLabelStyle_ArrowLength);
      Chart_Ver1_DataLabelStyle.Items.Add(Chart_Ver1_DataLabelStyle_ArrowPointerLength);
      Chart_Ver1_DataLabelStyle.UseTwoColumnsLayout = false;
      InteractiveGridSetup.ContentHeight = 360;
      InteractiveGridSetup.HeaderText = "Interactivity";
      InteractiveGridSetup_Enabled.Description = "Enable interactivity style";
      InteractiveGridSetup_Enabled.FlowDirection = FlowDirection.LeftToRight;
      InteractiveGridSetup_Enabled.Hints = "By enabling this you can show tooltip and attach event handler when user click on the chart object.";
      InteractiveGridSetup_Enabled.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
      InteractiveGridSetup_Enabled.IsTriState = false;
      InteractiveGridSetup_Enabled.Object = null;
      InteractiveGridSetup_Enabled.PropertyName = "InteractiveStyle.Enabled";
      InteractiveGridSetup_Enabled.RadioSelectorHeight = 0;
      InteractiveGridSetup_Enabled.SupportImages = false;
      InteractiveGridSetup_Enabled.TextboxWidth = 0;
      InteractiveGridSetup_ToolTip.Description = "Tooltip Formatting";
      InteractiveGridSetup_ToolTip.FlowDirection = FlowDirection.LeftToRight;
      InteractiveGridSetup_ToolTip.Hints = "Predefined keywords: <label>, <value>, <percent>, <total>";
      InteractiveGridSetup_ToolTip.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      InteractiveGridSetup_ToolTip.IsTriState = false;
      InteractiveGridSetup_ToolTip.Object = null;
      InteractiveGridSetup_ToolTip.PropertyName = "InteractiveStyle.ToolTip";
      InteractiveGridSetup_ToolTip.RadioSelectorHeight = 0;
      InteractiveGridSetup_ToolTip.SupportImages = false;
      InteractiveGridSetup_ToolTip.TextboxWidth = 200;
      InteractiveGridSetup_CursorType.Description = "Cursor Type";
      InteractiveGridSetup_CursorType.FlowDirection = FlowDirection.TopDown;
      InteractiveGridSetup_CursorType.Hints = null;
      InteractiveGridSetup_CursorType.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
      InteractiveGridSetup_CursorType.IsTriState = false;
      InteractiveGridSetup_CursorType.Object = null;
      InteractiveGridSetup_CursorType.PropertyName = "InteractiveStyle.CursorType";
      InteractiveGridSetup_CursorType.RadioSelectorHeight = 150;
      InteractiveGridSetup_CursorType.SupportImages = false;
      InteractiveGridSetup_CursorType.TextboxWidth = 0;
      InteractiveGridSetup_OnMouseOver.Description = "OnMouseOver";
      InteractiveGridSetup_OnMouseOver.FlowDirection = FlowDirection.LeftToRight;
      InteractiveGridSetup_OnMouseOver.Hints = null;
      InteractiveGridSetup_OnMouseOver.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      InteractiveGridSetup_OnMouseOver.IsTriState = false;
      InteractiveGridSetup_OnMouseOver.Object = null;
      InteractiveGridSetup_OnMouseOver.PropertyName = "InteractiveStyle.OnMouseOver";
      InteractiveGridSetup_OnMouseOver.RadioSelectorHeight = 0;
      InteractiveGridSetup_OnMouseOver.SupportImages = false;
      InteractiveGridSetup_OnMouseOver.TextboxWidth = 200;
      InteractiveGridSetup_OnMouseOut.Description = "OnMouseOut";
      InteractiveGridSetup_OnMouseOut.FlowDirection = FlowDirection.LeftToRight;
      InteractiveGridSetup_OnMouseOut.Hints = null;
      InteractiveGridSetup_OnMouseOut.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      InteractiveGridSetup_OnMouseOut.IsTriState = false;
      InteractiveGridSetup_OnMouseOut.Object = null;
      InteractiveGridSetup_OnMouseOut.PropertyName = "InteractiveStyle.OnMouseOut";
      InteractiveGridSetup_OnMouseOut.RadioSelectorHeight = 0;
      InteractiveGridSetup_OnMouseOut.SupportImages = false;
      InteractiveGridSetup_OnMouseOut.TextboxWidth = 200;
      InteractiveGridSetup_OnClick.Description = "OnClick";
      InteractiveGridSetup_OnClick.FlowDirection = FlowDirection.LeftToRight;
      InteractiveGridSetup_OnClick.Hints = null;
      InteractiveGridSetup_OnClick.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      InteractiveGridSetup_OnClick.IsTriState = false;
      InteractiveGridSetup_OnClick.Object = null;
      InteractiveGridSetup_OnClick.PropertyName = "InteractiveStyle.OnClick";
      InteractiveGridSetup_OnClick.RadioSelectorHeight = 0;
      InteractiveGridSetup_OnClick.SupportImages = false;
      InteractiveGridSetup_OnClick.TextboxWidth = 200;
      InteractiveGridSetup_OnDoubleClick.Description = "OnDoubleClick";
      InteractiveGridSetup_OnDoubleClick.FlowDirection = FlowDirection.LeftToRight;
      InteractiveGridSetup_OnDoubleClick.Hints = null;
      InteractiveGridSetup_OnDoubleClick.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      InteractiveGridSetup_OnDoubleClick.IsTriState = false;
      InteractiveGridSetup_OnDoubleClick.Object = null;
      InteractiveGridSetup_OnDoubleClick.PropertyName = "InteractiveStyle.OnDoubleClick";
      InteractiveGridSetup_OnDoubleClick.RadioSelectorHeight = 0;
      InteractiveGridSetup_OnDoubleClick.SupportImages = false;
      InteractiveGridSetup_OnDoubleClick.TextboxWidth = 200;
      InteractiveGridSetup.Items.Add(InteractiveGridSetup_Enabled);
      InteractiveGridSetup.Items.Add(InteractiveGridSetup_ToolTip);
      InteractiveGridSetup.Items.Add(InteractiveGridSetup_CursorType);
      InteractiveGridSetup.Items.Add(InteractiveGridSetup_OnMouseOver);
      InteractiveGridSetup.Items.Add(InteractiveGridSetup_OnMouseOut);
      InteractiveGridSetup.Items.Add(InteractiveGridSetup_OnClick);
      InteractiveGridSetup.Items.Add(InteractiveGridSetup_OnDoubleClick);
      InteractiveGridSetup.UseTwoColumnsLayout = false;
      this._featurePane.Features.Add(Chart_SeriesLineSettings);
      this._featurePane.Features.Add(Chart_SeriesLegend);
      this._featurePane.Features.Add(Chart_Ver1_DataLabelStyle);
      this._featurePane.Features.Add(InteractiveGridSetup);
      this._featurePane.Location = new Point(0, 0);
      this._featurePane.Name = "_featurePane";
      this._featurePane.Size = new Size(513, 880);
      this._featurePane.TabIndex = 0;
      // 
      // _seeAllLink
      // 
      this._seeAllLink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this._seeAllLink.Dock = DockStyle.Bottom;
      this._seeAllLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
      this._seeAllLink.Location = new Point(0, 381);
      this._seeAllLink.Name = "_seeAllLink";
      this._seeAllLink.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
      this._seeAllLink.Size = new Size(530, 19);
      this._seeAllLink.TabIndex = 4;
      this._seeAllLink.TabStop = true;
      this._seeAllLink.Text = "See all properties";
      this._seeAllLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this._seeAllLink_LinkClicked);
      // 
      // ChartLine
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this._mainPanel);
      this.Name = "ChartLine";
      this.Size = new Size(530, 400);
      this._mainPanel.ResumeLayout(false);
      this._contentPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private FeaturePane _featurePane;
    private Panel _mainPanel;
    private Panel _contentPanel;
    private LinkLabel _seeAllLink;
    private IContainer components;
    }
}
