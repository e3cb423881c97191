namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	partial class Styles
	{
		private System.ComponentModel.IContainer components = null;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Styles));
			this._imageList = new System.Windows.Forms.ImageList(this.components);
			this._toolTip = new System.Windows.Forms.ToolTip(this.components);
			this._defaultCheckBox = new Nevron.UI.WinForm.Controls.NCheckBox();
			this._glyph = new System.Windows.Forms.PictureBox();
			this._defaultStyleInfo = new System.Windows.Forms.PictureBox();
			this._layoutManagerLink = new System.Windows.Forms.LinkLabel();
			this._tipsPanel = new Nevron.UI.WinForm.Controls.NDecorator();
			this._topPanel = new System.Windows.Forms.Panel();
			this._defaultStyleModeCombo = new Nevron.UI.WinForm.Controls.NComboBox();
			this._defaultStyleModeLabel = new System.Windows.Forms.Label();
			this._bottomPanel = new System.Windows.Forms.Panel();
			this._tab = new Nevron.UI.WinForm.Controls.NTabControl();
			this._designPage = new Nevron.UI.WinForm.Controls.NTabPage();
			this._propertyGrid = new System.Windows.Forms.PropertyGrid();
			this._splitter = new Nevron.UI.WinForm.Controls.NSplitter();
			this._stylesList = new Nevron.UI.WinForm.Controls.NListBox();
			this._previewPage = new Nevron.UI.WinForm.Controls.NTabPage();
			((System.ComponentModel.ISupportInitialize)(this._glyph)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._defaultStyleInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._tipsPanel)).BeginInit();
			this._tipsPanel.SuspendLayout();
			this._topPanel.SuspendLayout();
			this._bottomPanel.SuspendLayout();
			this._tab.SuspendLayout();
			this._designPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// _imageList
			// 
			// The two list images ship as embedded files (Dialogs.Style.png, Dialogs.DynamicStyle.png):
			// an ImageListStreamer can't be kept in a resx built by the dotnet SDK and read under Mono.
			this._imageList.Images.Add(new System.Drawing.Bitmap(typeof(WebGridEditor), "Dialogs.Style.png"));
			this._imageList.Images.Add(new System.Drawing.Bitmap(typeof(WebGridEditor), "Dialogs.DynamicStyle.png"));
			this._imageList.TransparentColor = System.Drawing.Color.Transparent;
			this._imageList.Images.SetKeyName(0, "Style.png");
			this._imageList.Images.SetKeyName(1, "DynamicStyle.PNG");
			// 
			// _toolTip
			// 
			this._toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this._toolTip.ToolTipTitle = "Learn more";
			// 
			// _defaultCheckBox
			// 
			this._defaultCheckBox.AutoSize = true;
			this._defaultCheckBox.Location = new System.Drawing.Point(3, 0);
			this._defaultCheckBox.Name = "_defaultCheckBox";
			this._defaultCheckBox.Palette.Scheme = (Nevron.UI.WinForm.Controls.ColorScheme)27;
			this._defaultCheckBox.Size = new System.Drawing.Size(327, 17);
			this._defaultCheckBox.TabIndex = 1;
			this._defaultCheckBox.Text = "Use WebGrid.NET Enterprise 5.0 Default Style (Recommended)";
			this._toolTip.SetToolTip(this._defaultCheckBox, "When enabled, all existing styles in the control will be removed.");
			this._defaultCheckBox.CheckedChanged += new System.EventHandler(this.DefaultCheckBox_CheckedChanged);
			// 
			// _glyph
			// 
			this._glyph.BackColor = System.Drawing.Color.Transparent;
			this._glyph.Image = ((System.Drawing.Image)(resources.GetObject("_glyph.Image")));
			this._glyph.Location = new System.Drawing.Point(410, 5);
			this._glyph.Name = "_glyph";
			this._glyph.Size = new System.Drawing.Size(16, 16);
			this._glyph.TabIndex = 2;
			this._glyph.TabStop = false;
			this._toolTip.SetToolTip(this._glyph, resources.GetString("_glyph.ToolTip"));
			// 
			// _defaultStyleInfo
			// 
			this._defaultStyleInfo.BackColor = System.Drawing.Color.Transparent;
			this._defaultStyleInfo.Image = ((System.Drawing.Image)(resources.GetObject("_defaultStyleInfo.Image")));
			this._defaultStyleInfo.Location = new System.Drawing.Point(298, 3);
			this._defaultStyleInfo.Name = "_defaultStyleInfo";
			this._defaultStyleInfo.Size = new System.Drawing.Size(16, 16);
			this._defaultStyleInfo.TabIndex = 6;
			this._defaultStyleInfo.TabStop = false;
			this._toolTip.SetToolTip(this._defaultStyleInfo, resources.GetString("_defaultStyleInfo.ToolTip"));
			// 
			// _layoutManagerLink
			// 
			this._layoutManagerLink.AutoSize = true;
			this._layoutManagerLink.BackColor = System.Drawing.Color.Transparent;
			this._layoutManagerLink.Dock = System.Windows.Forms.DockStyle.Fill;
			this._layoutManagerLink.ForeColor = System.Drawing.Color.Black;
			this._layoutManagerLink.LinkArea = new System.Windows.Forms.LinkArea(74, 14);
			this._layoutManagerLink.Location = new System.Drawing.Point(5, 3);
			this._layoutManagerLink.Name = "_layoutManagerLink";
			this._layoutManagerLink.Size = new System.Drawing.Size(450, 17);
			this._layoutManagerLink.TabIndex = 0;
			this._layoutManagerLink.TabStop = true;
			this._layoutManagerLink.Text = "Tips: Instead of designing style from scratch, you can apply a style from Layout Manager.";
			this._layoutManagerLink.UseCompatibleTextRendering = true;
			this._layoutManagerLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LayoutManagerLink_LinkClicked);
			// 
			// _tipsPanel
			// 
			this._tipsPanel.ClientPadding.Left = 2;
			this._tipsPanel.Controls.Add(this._glyph);
			this._tipsPanel.Controls.Add(this._layoutManagerLink);
			this._tipsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._tipsPanel.FillInfo.Gradient1 = System.Drawing.Color.FromArgb(255, 255, 255);
			this._tipsPanel.FillInfo.Gradient2 = System.Drawing.Color.FromArgb(234, 234, 234);
			this._tipsPanel.FillInfo.GradientStyle = (Nevron.UI.WinForm.Controls.GradientStyle)1;
			this._tipsPanel.Location = new System.Drawing.Point(0, 51);
			this._tipsPanel.Name = "_tipsPanel";
			this._tipsPanel.Size = new System.Drawing.Size(560, 20);
			this._tipsPanel.StrokeInfo.Rounding = 4;
			this._tipsPanel.TabIndex = 4;
			this._tipsPanel.Text = "nDecorator1";
			// 
			// _topPanel
			// 
			this._topPanel.Controls.Add(this._defaultStyleModeCombo);
			this._topPanel.Controls.Add(this._defaultStyleInfo);
			this._topPanel.Controls.Add(this._defaultStyleModeLabel);
			this._topPanel.Controls.Add(this._tipsPanel);
			this._topPanel.Controls.Add(this._defaultCheckBox);
			this._topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._topPanel.Location = new System.Drawing.Point(0, 0);
			this._topPanel.Name = "_topPanel";
			this._topPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
			this._topPanel.Size = new System.Drawing.Size(560, 75);
			this._topPanel.TabIndex = 6;
			// 
			// _defaultStyleModeCombo
			// 
			this._defaultStyleModeCombo.Enabled = false;
			this._defaultStyleModeCombo.Items.AddRange(new object[] {
				resources.GetObject("_defaultStyleModeCombo.Items"),
				resources.GetObject("_defaultStyleModeCombo.Items1")});
			this._defaultStyleModeCombo.ListProperties.ColumnOnLeft = false;
			this._defaultStyleModeCombo.Location = new System.Drawing.Point(173, 20);
			this._defaultStyleModeCombo.Name = "_defaultStyleModeCombo";
			this._defaultStyleModeCombo.Palette.Scheme = (Nevron.UI.WinForm.Controls.ColorScheme)27;
			this._defaultStyleModeCombo.Size = new System.Drawing.Size(113, 22);
			this._defaultStyleModeCombo.TabIndex = 7;
			this._defaultStyleModeCombo.SelectedIndexChanged += new System.EventHandler(this.DefaultStyleModeCombo_SelectedIndexChanged);
			// 
			// _defaultStyleModeLabel
			// 
			this._defaultStyleModeLabel.AutoSize = true;
			this._defaultStyleModeLabel.Enabled = false;
			this._defaultStyleModeLabel.Location = new System.Drawing.Point(17, 25);
			this._defaultStyleModeLabel.Name = "_defaultStyleModeLabel";
			this._defaultStyleModeLabel.Size = new System.Drawing.Size(165, 13);
			this._defaultStyleModeLabel.TabIndex = 5;
			this._defaultStyleModeLabel.Text = "Select a default style appearance";
			// 
			// _bottomPanel
			// 
			this._bottomPanel.Controls.Add(this._tab);
			this._bottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._bottomPanel.Location = new System.Drawing.Point(0, 75);
			this._bottomPanel.Name = "_bottomPanel";
			this._bottomPanel.Size = new System.Drawing.Size(560, 288);
			this._bottomPanel.TabIndex = 7;
			// 
			// _tab
			// 
			this._tab.Controls.Add(this._designPage);
			this._tab.Controls.Add(this._previewPage);
			this._tab.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tab.Enabled = false;
			this._tab.Location = new System.Drawing.Point(0, 0);
			this._tab.Name = "_tab";
			this._tab.Padding = new System.Windows.Forms.Padding(5, 5, 5, 30);
			this._tab.Palette.Scheme = (Nevron.UI.WinForm.Controls.ColorScheme)27;
			this._tab.Selectable = true;
			this._tab.SelectedIndex = 0;
			this._tab.Size = new System.Drawing.Size(560, 288);
			this._tab.TabAlign = (Nevron.UI.WinForm.Controls.TabAlign)1;
			this._tab.TabIndex = 1;
			this._tab.TabStyle = (Nevron.UI.WinForm.Controls.TabStyle)1;
			this._tab.SelectedTabChanged += new System.EventHandler(this.Tab_SelectedTabChanged);
			// 
			// _designPage
			// 
			this._designPage.Controls.Add(this._propertyGrid);
			this._designPage.Controls.Add(this._splitter);
			this._designPage.Controls.Add(this._stylesList);
			this._designPage.Name = "_designPage";
			this._designPage.TabIndex = 1;
			this._designPage.Text = "Design";
			// 
			// _propertyGrid
			// 
			this._propertyGrid.CommandsVisibleIfAvailable = false;
			this._propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this._propertyGrid.HelpBackColor = System.Drawing.Color.FromArgb(243, 243, 243);
			this._propertyGrid.HelpForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
			this._propertyGrid.HelpVisible = false;
			this._propertyGrid.LineColor = System.Drawing.Color.FromArgb(243, 243, 243);
			this._propertyGrid.Location = new System.Drawing.Point(174, 0);
			this._propertyGrid.Name = "_propertyGrid";
			this._propertyGrid.Size = new System.Drawing.Size(376, 253);
			this._propertyGrid.TabIndex = 2;
			this._propertyGrid.ToolbarVisible = false;
			this._propertyGrid.ViewBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this._propertyGrid.ViewForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			// 
			// _splitter
			// 
			this._splitter.Location = new System.Drawing.Point(169, 0);
			this._splitter.MinimumSize = new System.Drawing.Size(5, 34);
			this._splitter.Name = "_splitter";
			this._splitter.Size = new System.Drawing.Size(5, 253);
			this._splitter.TabIndex = 1;
			this._splitter.TabStop = false;
			// 
			// _stylesList
			// 
			this._stylesList.Dock = System.Windows.Forms.DockStyle.Left;
			this._stylesList.ImageList = this._imageList;
			this._stylesList.IntegralHeight = false;
			this._stylesList.ItemHeight = 25;
			this._stylesList.Location = new System.Drawing.Point(0, 0);
			this._stylesList.Name = "_stylesList";
			this._stylesList.Palette.Scheme = (Nevron.UI.WinForm.Controls.ColorScheme)27;
			this._stylesList.Size = new System.Drawing.Size(169, 253);
			this._stylesList.TabIndex = 0;
			this._stylesList.SelectedIndexChanged += new System.EventHandler(this.StylesList_SelectedIndexChanged);
			// 
			// _previewPage
			// 
			this._previewPage.Name = "_previewPage";
			this._previewPage.TabIndex = 2;
			this._previewPage.Text = "Preview";
			// 
			// Styles
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._bottomPanel);
			this.Controls.Add(this._topPanel);
			this.Name = "Styles";
			this.Size = new System.Drawing.Size(560, 363);
			this.Load += new System.EventHandler(this.Styles_Load);
			((System.ComponentModel.ISupportInitialize)(this._glyph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._defaultStyleInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._tipsPanel)).EndInit();
			this._tipsPanel.ResumeLayout(false);
			this._tipsPanel.PerformLayout();
			this._topPanel.ResumeLayout(false);
			this._topPanel.PerformLayout();
			this._bottomPanel.ResumeLayout(false);
			this._tab.ResumeLayout(false);
			this._designPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ToolTip _toolTip;
		private System.Windows.Forms.ImageList _imageList;
		private Nevron.UI.WinForm.Controls.NCheckBox _defaultCheckBox;
		private System.Windows.Forms.LinkLabel _layoutManagerLink;
		private System.Windows.Forms.PictureBox _glyph;
		private Nevron.UI.WinForm.Controls.NDecorator _tipsPanel;
		private System.Windows.Forms.Panel _topPanel;
		private System.Windows.Forms.Panel _bottomPanel;
		private Nevron.UI.WinForm.Controls.NTabControl _tab;
		private Nevron.UI.WinForm.Controls.NTabPage _designPage;
		private System.Windows.Forms.PropertyGrid _propertyGrid;
		private Nevron.UI.WinForm.Controls.NSplitter _splitter;
		private Nevron.UI.WinForm.Controls.NListBox _stylesList;
		private Nevron.UI.WinForm.Controls.NTabPage _previewPage;
		private System.Windows.Forms.PictureBox _defaultStyleInfo;
		private System.Windows.Forms.Label _defaultStyleModeLabel;
		private Nevron.UI.WinForm.Controls.NComboBox _defaultStyleModeCombo;
	}
}
