using System.Drawing;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid
{
	public partial class GridDesigner
	{
		private static ToolBarButton CreateToolBarButton(string text, object tag)
		{
			ToolBarButton button = new ToolBarButton();
			button.Text = text;
			button.Tag = tag;
			if (text == null)
				button.Style = ToolBarButtonStyle.Separator;
			return button;
		}

		private static ToolBar CreateToolBar(ToolBarButton[] buttons, ToolBarButtonClickEventHandler handler)
		{
			ToolBar toolBar = new ToolBar();
			toolBar.Appearance = ToolBarAppearance.Flat;
			toolBar.Buttons.AddRange(buttons);
			toolBar.ButtonClick += handler;
			toolBar.Divider = false;
			toolBar.Dock = DockStyle.Top;
			toolBar.ShowToolTips = true;
			toolBar.TextAlign = ToolBarTextAlign.Right;
			return toolBar;
		}

		private static Control Place(Control control, int left, int top, int width, int height, string text)
		{
			control.SetBounds(left, top, width, height);
			if (text != null)
				control.Text = text;
			return control;
		}

		private void InitializeComponent()
		{
			this._icon = new System.ComponentModel.Container();
			// Tree and toolbar images: no image files ship, so blank placeholders stand at the
			// indexes the tree nodes use.
			this.imageList = new ImageList(this._icon);
			this._imageList = new ImageList(this._icon);
			for (int i = 0; i < 20; i++)
			{
				this.imageList.Images.Add(new Bitmap(16, 16));
				this._imageList.Images.Add(new Bitmap(16, 16));
			}
			this.fileDialog = new OpenFileDialog();
			this.fileDialog.Filter = "Layout files (*.wgl)|*.wgl";
			this.fileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this._fileDialog_FileOk_1);
			this.saveDialog = new SaveFileDialog();
			this.saveDialog.DefaultExt = "wgl";
			this.saveDialog.Filter = "Layout files (*.wgl)|*.wgl";
			this.saveDialog.FileOk += new System.ComponentModel.CancelEventHandler(this._saveDialog_FileOk);

			// Header and dialog buttons
			this._headerPanel = new Panel();
			this._headerPanel.Dock = DockStyle.Top;
			this._headerPanel.Height = 36;
			this._headerPanel.BackColor = Color.White;
			this.label6 = new Label();
			Place(this.label6, 12, 10, 500, 18, "Edit the layout, tables, columns and collections of the grid.");
			this._headerPanel.Controls.Add(this.label6);
			Panel buttonPanel = new Panel();
			buttonPanel.Dock = DockStyle.Bottom;
			buttonPanel.Size = new Size(780, 40);
			this._okButton = new Button();
			Place(this._okButton, 508, 8, 80, 24, "OK");
			this._okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this._okButton.DialogResult = DialogResult.OK;
			this._okButton.Click += new System.EventHandler(this._okButton_Click);
			this._cancelButton = new Button();
			Place(this._cancelButton, 594, 8, 80, 24, "Cancel");
			this._cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this._cancelButton.DialogResult = DialogResult.Cancel;
			this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
			this._applyButton = new Button();
			Place(this._applyButton, 680, 8, 80, 24, "&Apply");
			this._applyButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this._applyButton.Click += new System.EventHandler(this._applyButton_Click);
			buttonPanel.Controls.AddRange(new Control[] { this._okButton, this._cancelButton, this._applyButton });

			this._tabControl = new TabControl();
			this._tabControl.Dock = DockStyle.Fill;
			this._propertyTabPage = new TabPage("Properties");
			this._layoutTabPage = new TabPage("Layout");
			this._languageTabPage = new TabPage("Language");
			this._tabControl.TabPages.AddRange(new TabPage[] { this._propertyTabPage, this._layoutTabPage, this._languageTabPage });
			this._tabControl.SelectedIndexChanged += new System.EventHandler(this._languageTabPage_Enter);

			// Properties page: the object tree on the left, a panel per kind of object on the right
			this._panelTreeView = new Panel();
			this._panelTreeView.Dock = DockStyle.Left;
			this._panelTreeView.Width = 230;
			this.treeView1 = new TreeView();
			this.treeView1.Dock = DockStyle.Fill;
			this.treeView1.HideSelection = false;
			this.treeView1.ImageList = this.imageList;
			this.treeView1.AfterSelect += new TreeViewEventHandler(this._treeView_AfterSelect_Panel);
			this._panelTreeView.Controls.Add(this.treeView1);
			this.splitter1 = new Splitter();
			this.splitter1.Dock = DockStyle.Left;
			this._globalPanel = new Panel();
			this._globalPanel.Dock = DockStyle.Fill;

			this.tlbRetreiveStructure = CreateToolBarButton("Retrieve Structure", null);
			this.tlbRetreiveHierarchicalStructure = CreateToolBarButton("Retrieve Hierarchical Structure", null);
			this._collectionToolBar = CreateToolBar(new ToolBarButton[] { this.tlbRetreiveStructure, this.tlbRetreiveHierarchicalStructure },
				new ToolBarButtonClickEventHandler(this._collectionToolBar_ButtonClick));
			this._collectionPropertyGrid = new PropertyGrid();
			this._collectionPropertyGrid.Dock = DockStyle.Fill;
			this._collectionPropertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(this._collectionPropertyGrid_PropertyValueChanged);
			this._webGridCollectionPanel = new Panel();
			this._webGridCollectionPanel.Dock = DockStyle.Fill;
			this._webGridCollectionPanel.Controls.AddRange(new Control[] { this._collectionPropertyGrid, this._collectionToolBar });

			this.tlbRetreiveColumns = CreateToolBarButton("Retrieve Columns", null);
			this._toolBarSeparator5 = CreateToolBarButton(null, null);
			this._tablePropertyToolBar = CreateToolBar(new ToolBarButton[] { this.tlbRetreiveColumns, this._toolBarSeparator5, CreateToolBarButton("Retrieve Child Tables", null) },
				new ToolBarButtonClickEventHandler(this._toolBarSection_ButtonClick));
			this._webGridTablePropertyGrid = new PropertyGrid();
			this._webGridTablePropertyGrid.Dock = DockStyle.Fill;
			this._webGridTablePropertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(this._webGridTablePropertyGrid_PropertyValueChanged);
			this._webGridTablePanel = new Panel();
			this._webGridTablePanel.Dock = DockStyle.Fill;
			this._webGridTablePanel.Controls.AddRange(new Control[] { this._webGridTablePropertyGrid, this._tablePropertyToolBar });

			// Collection panel: the ColumnSet Designer button must stay the toolbar's last button.
			this.tlbAddColumn = CreateToolBarButton("Add", null);
			this.tlbRemoveColumn = CreateToolBarButton("Remove", null);
			this.tlbClearColumn = CreateToolBarButton("Clear", null);
			this.toolBarSeparator4 = CreateToolBarButton(null, null);
			this.tlbNextColumn = CreateToolBarButton("Move Down", null);
			this.tlbPrevColumn = CreateToolBarButton("Move Up", null);
			this._moveSeparator = CreateToolBarButton(null, null);
			this._toolBarButtonLayoutUpdate = CreateToolBarButton("ColumnSet Designer...", null);
			this._layoutToolBar = CreateToolBar(new ToolBarButton[] { this.tlbAddColumn, this.tlbRemoveColumn, this.tlbClearColumn, this.toolBarSeparator4,
				this.tlbNextColumn, this.tlbPrevColumn, this._moveSeparator, this._toolBarButtonLayoutUpdate },
				new ToolBarButtonClickEventHandler(this._layoutToolBar_ButtonClick));
			this.columnHeader = new ColumnHeader();
			this.columnHeader.Text = "Items";
			this.columnHeader.Width = 200;
			this._columnListView = new ListView();
			this._columnListView.Columns.Add(this.columnHeader);
			this._columnListView.Dock = DockStyle.Left;
			this._columnListView.FullRowSelect = true;
			this._columnListView.HideSelection = false;
			this._columnListView.MultiSelect = false;
			this._columnListView.View = View.Details;
			this._columnListView.Width = 210;
			this._columnListView.SelectedIndexChanged += new System.EventHandler(this._collectionListView_SelectedIndexChanged);
			this._columnSetPropertyGrid = new PropertyGrid();
			this._columnSetPropertyGrid.Dock = DockStyle.Fill;
			this._columnSetPropertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(this._columnSetPropertyGrid_PropertyValueChanged);
			this._columnSetPanel = new Panel();
			this._columnSetPanel.Dock = DockStyle.Fill;
			this._columnSetPanel.Controls.Add(this._columnSetPropertyGrid);
			this._layoutToolBarPanel = new Panel();
			this._layoutToolBarPanel.Dock = DockStyle.Fill;
			this._layoutToolBarPanel.Controls.AddRange(new Control[] { this._columnSetPanel, this._columnListView, this._layoutToolBar });

			this._globalPanel.Controls.AddRange(new Control[] { this._layoutToolBarPanel, this._webGridTablePanel, this._webGridCollectionPanel });
			this._propertyTabPage.Controls.AddRange(new Control[] { this._globalPanel, this.splitter1, this._panelTreeView });

			// Layout page: predefined and custom layouts, a preview and the layout buttons
			this._layoutTreeView = new TreeView();
			Place(this._layoutTreeView, 8, 8, 260, 380, null);
			this._layoutTreeView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this._layoutTreeView.HideSelection = false;
			this._layoutTreeView.ImageList = this.imageList;
			this._layoutTreeView.AfterSelect += new TreeViewEventHandler(this._treeViewLayout_AfterSelect);
			this._previewLabel = new Label();
			Place(this._previewLabel, 280, 8, 200, 18, "Preview:");
			this._previewPictureBox = new PictureBox();
			Place(this._previewPictureBox, 280, 28, 480, 320, null);
			this._previewPictureBox.BorderStyle = BorderStyle.FixedSingle;
			this._previewPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
			this._loadLayoutButton = new Button();
			Place(this._loadLayoutButton, 280, 360, 110, 24, "&Apply Layout");
			this._loadLayoutButton.Click += new System.EventHandler(this.btnLoad_Click);
			this._saveLayoutButton = new Button();
			Place(this._saveLayoutButton, 396, 360, 110, 24, "&Save Layout...");
			this._saveLayoutButton.Click += new System.EventHandler(this._saveButton_Click);
			this._addLayoutButton = new Button();
			Place(this._addLayoutButton, 512, 360, 110, 24, "A&dd Layout...");
			this._addLayoutButton.Click += new System.EventHandler(this._loadButton_Click);
			this._layoutTabPage.Controls.AddRange(new Control[] { this._layoutTreeView, this._previewLabel, this._previewPictureBox,
				this._loadLayoutButton, this._saveLayoutButton, this._addLayoutButton });
			this._layoutTabPage.Enter += new System.EventHandler(this._ListBox_Click);

			// Language page: which language the grid uses, and the language files of its folder
			this.groupBox4 = new GroupBox();
			this.groupBox4.Dock = DockStyle.Top;
			this.groupBox4.Height = 130;
			this.groupBox4.Text = "Language";
			this._defaultRadioButton = new RadioButton();
			Place(this._defaultRadioButton, 12, 20, 200, 20, "Use default language");
			this._defaultRadioButton.Tag = "The grid shows its built-in default texts.";
			this._defaultRadioButton.CheckedChanged += new System.EventHandler(this.rbDefault_CheckedChanged);
			this._uiCultureRadioButton = new RadioButton();
			Place(this._uiCultureRadioButton, 12, 44, 200, 20, "Use the browser's culture");
			this._uiCultureRadioButton.Tag = "The grid shows the language file of the culture the browser asks for.";
			this._uiCultureRadioButton.CheckedChanged += new System.EventHandler(this._uiCultureRadioButton_CheckedChanged);
			this._customRadioButton = new RadioButton();
			Place(this._customRadioButton, 12, 68, 140, 20, "Use this language:");
			this._customRadioButton.Tag = "The grid always shows the language file chosen here.";
			this._customRadioButton.CheckedChanged += new System.EventHandler(this._customRadioButton_CheckedChanged);
			this._customComboBox = new ComboBox();
			Place(this._customComboBox, 156, 68, 220, 21, null);
			this._customComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this._customComboBox.Enabled = false;
			this._customComboBox.SelectedValueChanged += new System.EventHandler(this._customComboBox_SelectedValueChanged);
			this.label11 = new Label();
			Place(this.label11, 12, 98, 140, 18, "Localization folder:");
			this._serverPathTextBox = new TextBox();
			Place(this._serverPathTextBox, 156, 96, 220, 20, null);
			this._serverPathTextBox.Tag = "The virtual folder that holds List.xml and the language files.";
			this._serverPathTextBox.TextChanged += new System.EventHandler(this._customTextBox_TextChanged);
			this._serverPathTextBox.Click += new System.EventHandler(this._serverPathTextBox_MouseClick);
			this._currentCultureLabel = new Label();
			Place(this._currentCultureLabel, 392, 20, 90, 18, "Description:");
			this._customCultureLabel = new Label();
			Place(this._customCultureLabel, 392, 40, 360, 60, "");
			this.groupBox4.Controls.AddRange(new Control[] { this._defaultRadioButton, this._uiCultureRadioButton, this._customRadioButton,
				this._customComboBox, this.label11, this._serverPathTextBox, this._currentCultureLabel, this._customCultureLabel });

			this.groupBox5 = new GroupBox();
			this.groupBox5.Dock = DockStyle.Fill;
			this.groupBox5.Text = "Language files";
			this.label8 = new Label();
			this.label8.Dock = DockStyle.Top;
			this.label8.Text = "Languages:";
			this.toolBarButton1 = CreateToolBarButton("Add", "Add");
			this.toolBarButton2 = CreateToolBarButton("Remove", "Remove");
			this._cultureToolBar = CreateToolBar(new ToolBarButton[] { this.toolBarButton1, this.toolBarButton2 },
				new ToolBarButtonClickEventHandler(this.toolBarAddAdd_Click));
			this._cultureListBox = new ListBox();
			this._cultureListBox.Dock = DockStyle.Fill;
			this._cultureListBox.SelectedValueChanged += new System.EventHandler(this._cultureListBox_SelectedValueChanged);
			this._addCultureGroupBox = new Panel();
			this._addCultureGroupBox.Dock = DockStyle.Bottom;
			this._addCultureGroupBox.Height = 110;
			this._addCultureGroupBox.Visible = false;
			this.label7 = new Label();
			Place(this.label7, 4, 4, 180, 16, "Culture:");
			this._cultureComboBox = new ComboBox();
			Place(this._cultureComboBox, 4, 20, 190, 21, null);
			this._cultureComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.label9 = new Label();
			Place(this.label9, 4, 44, 180, 16, "Description:");
			this._displayNameTextBox = new TextBox();
			Place(this._displayNameTextBox, 4, 60, 190, 20, null);
			this._newCultureButton = new Button();
			Place(this._newCultureButton, 4, 84, 90, 22, "Add");
			this._newCultureButton.Click += new System.EventHandler(this._newCultureButton_Click);
			this._addCultureButton = new Button();
			Place(this._addCultureButton, 104, 84, 90, 22, "Cancel");
			this._addCultureButton.Click += new System.EventHandler(this._addCultureButton_Click);
			this._addCultureGroupBox.Controls.AddRange(new Control[] { this.label7, this._cultureComboBox, this.label9, this._displayNameTextBox,
				this._newCultureButton, this._addCultureButton });
			this._cultureListPanel = new Panel();
			this._cultureListPanel.Dock = DockStyle.Left;
			this._cultureListPanel.Width = 200;
			this._cultureListPanel.Controls.AddRange(new Control[] { this._cultureListBox, this._addCultureGroupBox, this._cultureToolBar, this.label8 });

			this.toolBarButton3 = CreateToolBarButton("Save", "Save");
			this.toolBarButton4 = CreateToolBarButton("Cancel", "Cancel");
			this._toolBarLanguageSave = CreateToolBar(new ToolBarButton[] { this.toolBarButton3, this.toolBarButton4 },
				new ToolBarButtonClickEventHandler(this.toolBarSaveCancel_ButtonClick));
			this._toolBarLanguageSave.Enabled = false;
			this.label10 = new Label();
			this.label10.Dock = DockStyle.Top;
			this.label10.Text = "Texts of the selected language file:";
			this._currentDataFileTreeView = new TreeView();
			this._currentDataFileTreeView.Dock = DockStyle.Left;
			this._currentDataFileTreeView.HideSelection = false;
			this._currentDataFileTreeView.Width = 180;
			this._currentDataFileTreeView.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
			this._currentDataFileTreeView.BeforeSelect += new TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
			this._languageDataGrid = new DataGrid();
			this._languageDataGrid.Dock = DockStyle.Fill;
			this._languageDataGrid.KeyDown += new KeyEventHandler(this.KeyDown__languageDataGrid);
			this._manageLanguagePanel = new Panel();
			this._manageLanguagePanel.Dock = DockStyle.Fill;
			this._manageLanguagePanel.Paint += new PaintEventHandler(this._manageLanguagePanel_Paint);
			this._manageLanguagePanel.Controls.AddRange(new Control[] { this._languageDataGrid, this._currentDataFileTreeView, this.label10, this._toolBarLanguageSave });
			this.groupBox5.Controls.AddRange(new Control[] { this._manageLanguagePanel, this._cultureListPanel });
			this._languageTabPage.Controls.AddRange(new Control[] { this.groupBox5, this.groupBox4 });

			// GridDesigner
			this.AcceptButton = this._okButton;
			this.CancelButton = this._cancelButton;
			this.ClientSize = new Size(780, 520);
			this.Controls.AddRange(new Control[] { this._tabControl, buttonPanel, this._headerPanel });
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "WebGrid Designer";
		}
	}
}
