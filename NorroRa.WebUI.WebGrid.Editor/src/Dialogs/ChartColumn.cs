/*
 * Edits a WebGrid's column-series chart settings through a grouped feature pane, with a property
 * grid on the same settings object as an alternative. InitializeComponent builds five feature
 * groups whose items name properties by path, such as "SeriesLegend.Format". OnLoad anchors the
 * control, finds the design control through Helper and binds the pane, then OnShow pushes the
 * current values into the pane.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NorroRa.WebUI.WebGrid;
using NorroRa.WebUI.Editor;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
  public class ChartColumn : System.Windows.Forms.UserControl
  {
    internal WebGrid _originalControl;
    private WebGrid _control;

    internal LinkLabel _currentLink;
    private bool _isLoading;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel _mainPanel;
    private Panel _contentPanel;
    private FeaturePane _featurePane;
    private LinkLabel _seeAllLink;
    /// <summary>
    /// When false, OnShow skips ReflectValues, so the pane is not refreshed from the settings
    /// object.
    /// </summary>
    private bool _viewDesigner = true;
    
    public ChartColumn()
    {
      InitializeComponent();

      // The link starts hidden, so the property-grid view is reachable only after the link is made
      // visible.
      _seeAllLink.Visible = false;
    }    

    public void OnInitialized(System.Windows.Forms.UserControl rootForm)
    {  
      // The link handler also reads _control, so OnInitialized must run before the link is
      // clicked.
      _control = Helper.GetDesignControl(rootForm);
      
					// The feature pane binds to the column series settings object; it must be set
					// before OnShow calls ReflectValues.
					_featurePane._object = _control.ChartSettings.SeriesColumnSettings.Settings;
    }

    public void OnLoad()
    {
      this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      // OnLoad passes itself as the root form to locate the design control.
      this.OnInitialized(this);    
      this.OnShow();
    }

    public void OnShow()
    {
      // _isLoading is raised while values are pushed into the pane so change handlers can tell
      // loading from user edits.
      _isLoading = true;

      if (_viewDesigner)
      {
        _featurePane.ReflectValues();
      }	//if (_viewDesigner)

      _isLoading = false;
      
    }

    private void _seeAllLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      PropertyGrid _grid = new PropertyGrid();
      _grid.Dock = DockStyle.Fill;
			// The grid edits the same settings object as the feature pane.
			_grid.SelectedObject = _control.ChartSettings.SeriesColumnSettings.Settings;
      _grid.PropertySort = PropertySort.Alphabetical;
 
      // Switching to the property list hides the grouped pane and the link; nothing here switches
      // back, so the grid stays for the life of the panel.
      _contentPanel.Visible = false;
      _seeAllLink.Visible = false;
      // Docked Fill, the grid takes the space the hidden content panel used.
      _mainPanel.Controls.Add(_grid);       
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      // base.Dispose also disposes the child controls, including any property grid added later.
      base.Dispose( disposing );
    }

    #region InitializeComponent

    /// <summary>
    /// Each item's PropertyName is a path resolved against the pane's bound object, so renaming a
    /// settings property means changing these strings.
    /// </summary>
    private void InitializeComponent()
    {
      NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature1 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem1 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem2 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem3 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem4 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem5 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature2 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem6 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem7 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem8 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem9 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature3 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem10 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem11 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature4 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem12 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem13 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem14 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem15 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem16 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature5 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem17 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem18 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem19 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem20 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem21 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature feature6 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.Feature();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem22 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
      NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem featureitem23 = new NorroRa.WebUI.WebGrid.Editor.Dialogs.FeatureItem();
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
      this._mainPanel.TabIndex = 2;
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
      feature1.HeaderText = "Series Column";
      featureitem1.Description = "Fill Type";
      featureitem1.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem1.Hints = null;
      featureitem1.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
      featureitem1.IsTriState = false;
      featureitem1.Object = null;
      featureitem1.PropertyName = "ChartFillType";
      featureitem1.RadioSelectorHeight = 0;
      featureitem1.SupportImages = false;
      featureitem1.TextboxWidth = 0;
      featureitem2.Description = "Use Origin";
      featureitem2.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem2.Hints = null;
      featureitem2.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
      featureitem2.IsTriState = false;
      featureitem2.Object = null;
      featureitem2.PropertyName = "UseOrigin";
      featureitem2.RadioSelectorHeight = 0;
      featureitem2.SupportImages = false;
      featureitem2.TextboxWidth = 0;
      featureitem3.Description = "Origin";
      featureitem3.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem3.Hints = null;
      featureitem3.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureitem3.IsTriState = false;
      featureitem3.Object = null;
      featureitem3.PropertyName = "Origin";
      featureitem3.RadioSelectorHeight = 0;
      featureitem3.SupportImages = false;
      featureitem3.TextboxWidth = 30;
      featureitem4.Description = "Depth Percent";
      featureitem4.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem4.Hints = "Depth of the bars in percents";
      featureitem4.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureitem4.IsTriState = false;
      featureitem4.Object = null;
      featureitem4.PropertyName = "DepthPercent";
      featureitem4.RadioSelectorHeight = 0;
      featureitem4.SupportImages = false;
      featureitem4.TextboxWidth = 30;
      featureitem5.Description = "Width Percent";
      featureitem5.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem5.Hints = "Width of the bars in percents";
      featureitem5.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureitem5.IsTriState = false;
      featureitem5.Object = null;
      featureitem5.PropertyName = "WidthPercent";
      featureitem5.RadioSelectorHeight = 0;
      featureitem5.SupportImages = false;
      featureitem5.TextboxWidth = 30;
      feature1.Items.Add(featureitem1);
      feature1.Items.Add(featureitem2);
      feature1.Items.Add(featureitem3);
      feature1.Items.Add(featureitem4);
      feature1.Items.Add(featureitem5);
      feature1.UseTwoColumnsLayout = false;
      feature2.ContentHeight = 350;
      feature2.HeaderText = "Bar Shape";
      featureitem6.Description = "Bar Shape";
      featureitem6.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      featureitem6.Hints = null;
      featureitem6.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
      featureitem6.IsTriState = false;
      featureitem6.Object = null;
      featureitem6.PropertyName = "BarShape";
      featureitem6.RadioSelectorHeight = 220;
      featureitem6.SupportImages = false;
      featureitem6.TextboxWidth = 0;
      featureitem7.Description = "Has Top Edge";
      featureitem7.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem7.Hints = null;
      featureitem7.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
      featureitem7.IsTriState = false;
      featureitem7.Object = null;
      featureitem7.PropertyName = "HasTopEdge";
      featureitem7.RadioSelectorHeight = 0;
      featureitem7.SupportImages = false;
      featureitem7.TextboxWidth = 0;
      featureitem8.Description = "Has Bottom Edge";
      featureitem8.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem8.Hints = null;
      featureitem8.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
      featureitem8.IsTriState = false;
      featureitem8.Object = null;
      featureitem8.PropertyName = "HasBottomEdge";
      featureitem8.RadioSelectorHeight = 0;
      featureitem8.SupportImages = false;
      featureitem8.TextboxWidth = 0;
      featureitem9.Description = "Bar Edge Percent";
      featureitem9.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem9.Hints = "Edge percent of smooth edge bar and cut edge bar";
      featureitem9.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureitem9.IsTriState = false;
      featureitem9.Object = null;
      featureitem9.PropertyName = "BarEdgePercent";
      featureitem9.RadioSelectorHeight = 0;
      featureitem9.SupportImages = false;
      featureitem9.TextboxWidth = 30;
      feature2.Items.Add(featureitem6);
      feature2.Items.Add(featureitem7);
      feature2.Items.Add(featureitem8);
      feature2.Items.Add(featureitem9);
      feature2.UseTwoColumnsLayout = false;
      feature3.ContentHeight = 80;
      feature3.HeaderText = "Series Legend";
      featureitem10.Description = "Legend Formatting";
      featureitem10.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem10.Hints = "Predefined keywords: <label>, <value>, <percent>, <total>";
      featureitem10.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureitem10.IsTriState = false;
      featureitem10.Object = null;
      featureitem10.PropertyName = "SeriesLegend.Format";
      featureitem10.RadioSelectorHeight = 0;
      featureitem10.SupportImages = false;
      featureitem10.TextboxWidth = 200;
      featureitem11.Description = "LegendMode";
      featureitem11.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem11.Hints = null;
      featureitem11.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
      featureitem11.IsTriState = false;
      featureitem11.Object = null;
      featureitem11.PropertyName = "SeriesLegend.Mode";
      featureitem11.RadioSelectorHeight = 0;
      featureitem11.SupportImages = false;
      featureitem11.TextboxWidth = 0;
      feature3.Items.Add(featureitem10);
      feature3.Items.Add(featureitem11);
      feature3.UseTwoColumnsLayout = false;
      feature4.ContentHeight = 160;
      feature4.HeaderText = "Data Label";
      featureitem12.Description = "Show Data Label";
      featureitem12.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem12.Hints = null;
      featureitem12.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
      featureitem12.IsTriState = false;
      featureitem12.Object = null;
      featureitem12.PropertyName = "DataLabelStyle.Visible";
      featureitem12.RadioSelectorHeight = 0;
      featureitem12.SupportImages = false;
      featureitem12.TextboxWidth = 0;
      featureitem13.Description = "Data Label Formatting";
      featureitem13.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem13.Hints = "Predefined keywords: <label>, <value>, <percent>, <total>";
      featureitem13.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureitem13.IsTriState = false;
      featureitem13.Object = null;
      featureitem13.PropertyName = "DataLabelStyle.Format";
      featureitem13.RadioSelectorHeight = 0;
      featureitem13.SupportImages = false;
      featureitem13.TextboxWidth = 200;
      featureitem14.Description = "Vertical Alignment";
      featureitem14.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem14.Hints = null;
      featureitem14.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
      featureitem14.IsTriState = false;
      featureitem14.Object = null;
      featureitem14.PropertyName = "DataLabelStyle.VerticalAlign";
      featureitem14.RadioSelectorHeight = 0;
      featureitem14.SupportImages = false;
      featureitem14.TextboxWidth = 0;
      featureitem15.Description = "Arrow Length";
      featureitem15.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem15.Hints = null;
      featureitem15.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureitem15.IsTriState = false;
      featureitem15.Object = null;
      featureitem15.PropertyName = "DataLabelStyle.ArrowLength";
      featureitem15.RadioSelectorHeight = 0;
      featureitem15.SupportImages = false;
      featureitem15.TextboxWidth = 30;
      featureitem16.Description = "Arrow Pointer Length";
      featureitem16.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem16.Hints = null;
      featureitem16.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureitem16.IsTriState = false;
      featureitem16.Object = null;
      featureitem16.PropertyName = "DataLabelStyle.ArrowPointerLength";
      featureitem16.RadioSelectorHeight = 0;
      featureitem16.SupportImages = false;
      featureitem16.TextboxWidth = 30;
      feature4.Items.Add(featureitem12);
      feature4.Items.Add(featureitem13);
      feature4.Items.Add(featureitem14);
      feature4.Items.Add(featureitem15);
      feature4.Items.Add(featureitem16);
      feature4.UseTwoColumnsLayout = false;
      feature5.ContentHeight = 360;
      feature5.HeaderText = "Interactivity";
      featureitem17.Description = "Enable interactivity style";
      featureitem17.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem17.Hints = "By enabling this you can show tooltip and attach event handler when user click on" +
        " the chart object.";
      featureitem17.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Checkbox;
      featureitem17.IsTriState = false;
      featureitem17.Object = null;
      featureitem17.PropertyName = "InteractiveStyle.Enabled";
      featureitem17.RadioSelectorHeight = 0;
      featureitem17.SupportImages = false;
      featureitem17.TextboxWidth = 0;
      featureitem18.Description = "Tooltip Formatting";
      featureitem18.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem18.Hints = "Predefined keywords: <label>, <value>, <percent>, <total>";
      featureitem18.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureitem18.IsTriState = false;
      featureitem18.Object = null;
      featureitem18.PropertyName = "InteractiveStyle.ToolTip";
      featureitem18.RadioSelectorHeight = 0;
      featureitem18.SupportImages = false;
      featureitem18.TextboxWidth = 200;
      featureitem19.Description = "Cursor Type";
      featureitem19.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      featureitem19.Hints = null;
      featureitem19.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Radio;
      featureitem19.IsTriState = false;
      featureitem19.Object = null;
      featureitem19.PropertyName = "InteractiveStyle.CursorType";
      featureitem19.RadioSelectorHeight = 150;
      featureitem19.SupportImages = false;
      featureitem19.TextboxWidth = 0;
      featureitem20.Description = "OnMouseOver";
      featureitem20.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem20.Hints = null;
      featureitem20.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureitem20.IsTriState = false;
      featureitem20.Object = null;
      featureitem20.PropertyName = "InteractiveStyle.OnMouseOver";
      featureitem20.RadioSelectorHeight = 0;
      featureitem20.SupportImages = false;
      featureitem20.TextboxWidth = 200;
      featureitem21.Description = "OnMouseOut";
      featureitem21.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem21.Hints = null;
      featureitem21.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureitem21.IsTriState = false;
      featureitem21.Object = null;
      featureitem21.PropertyName = "InteractiveStyle.OnMouseOut";
      featureitem21.RadioSelectorHeight = 0;
      featureitem21.SupportImages = false;
      featureitem21.TextboxWidth = 200;
      featureitem22.Description = "OnClick";
      featureitem22.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem22.Hints = null;
      featureitem22.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureitem22.IsTriState = false;
      featureitem22.Object = null;
      featureitem22.PropertyName = "InteractiveStyle.OnClick";
      featureitem22.RadioSelectorHeight = 0;
      featureitem22.SupportImages = false;
      featureitem22.TextboxWidth = 200;
      featureitem23.Description = "OnDoubleClick";
      featureitem23.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
      featureitem23.Hints = null;
      featureitem23.InputType = NorroRa.WebUI.WebGrid.Editor.Dialogs.InputType.Textbox;
      featureitem23.IsTriState = false;
      featureitem23.Object = null;
      featureitem23.PropertyName = "InteractiveStyle.OnDoubleClick";
      featureitem23.RadioSelectorHeight = 0;
      featureitem23.SupportImages = false;
      featureitem23.TextboxWidth = 200;
      feature5.Items.Add(featureitem17);
      feature5.Items.Add(featureitem18);
      feature5.Items.Add(featureitem19);
      feature5.Items.Add(featureitem20);
      feature5.Items.Add(featureitem21);
      feature5.Items.Add(featureitem22);
      feature5.Items.Add(featureitem23);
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
      // ChartColumn
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._mainPanel);
      this.Name = "ChartColumn";
      this.Size = new System.Drawing.Size(530, 400);
      this._mainPanel.ResumeLayout(false);
      this._contentPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
