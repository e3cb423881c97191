/*
 * Edits a WebGrid at design time through a separate working copy. The constructor copies the
 * edited grid's settings, root table and custom editors into _workingWebGrid, and every tree,
 * list, property grid and toolbar action changes only that copy until ApplyChanges copies it back
 * on OK or Apply. LoadNodes builds treeView1 so that each node's Tag holds the object or
 * collection it edits, and the selection handler picks a panel by the runtime type name of that
 * Tag. The layout tab lists predefined layouts from a List.xml file and custom .WGL files under
 * the install folder, and loads or saves them through the working copy. The language tab lists
 * culture files under the localization folder and edits their texts, with _customLanguagePath,
 * _manageLanguagePath and _diskPath holding the folder, its list file and the open language file.
 */
using System;
using System.Data;
using System.Xml;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms.Design;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Summary description for GridDesigner.
	/// </summary>
	public partial class GridDesigner : System.Windows.Forms.Form
	{
		/// <summary>
		/// Controls of the form; the handlers below find the selected object through these
		/// controls' Tag values and selections.
		/// </summary>
		private System.Windows.Forms.TabControl _tabControl;
		private System.Windows.Forms.TabPage _propertyTabPage;
		private System.Windows.Forms.TabPage _layoutTabPage;
		private System.Windows.Forms.TreeView _layoutTreeView;
		private System.Windows.Forms.PictureBox _previewPictureBox;
		private System.Windows.Forms.Label _previewLabel;
		private System.Windows.Forms.Button _loadLayoutButton;
		private System.Windows.Forms.Button _saveLayoutButton;
		private System.Windows.Forms.Button _addLayoutButton;
		/// <summary>
		/// The only field that Dispose releases itself before handing over to the base disposal.
		/// </summary>
		private System.ComponentModel.IContainer _icon;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.OpenFileDialog fileDialog;
		private System.Windows.Forms.SaveFileDialog saveDialog;
		private System.Windows.Forms.Panel _headerPanel;
		private System.Windows.Forms.Panel _layoutSettingsPanel;
		private System.Windows.Forms.Panel _webGridTablePanel;
		private System.Windows.Forms.Panel _webGridColumnPanel;
		private System.Windows.Forms.PropertyGrid _webGridTablePropertyGrid;
		private System.Windows.Forms.ToolBar _tablePropertyToolBar;
		private System.Windows.Forms.Panel _webGridCollectionPanel;
		private System.Windows.Forms.Panel _globalPanel;
		private System.Windows.Forms.PropertyGrid _collectionPropertyGrid;
		private System.Windows.Forms.ToolBar _collectionToolBar;
		private System.Windows.Forms.Panel _layoutToolBarPanel;
		private System.Windows.Forms.ToolBar _layoutToolBar;
		private System.Windows.Forms.Panel _columnSetPanel;
		private System.Windows.Forms.PropertyGrid _columnSetPropertyGrid;
		/// <summary>
		/// Lists the elements of the collection selected in treeView1, one "[i] - name" entry per
		/// element, with each item's Tag holding the element itself.
		/// </summary>
		private System.Windows.Forms.ListView _columnListView;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel _panelTreeView;
		/// <summary>
		/// Main property tree built by LoadNodes; the Tag of each node is the object or collection
		/// that the panels edit.
		/// </summary>
		private System.Windows.Forms.TreeView treeView1;
		/// <summary>
		/// Buttons kept public, so code outside the form can reach them.
		/// </summary>
		public System.Windows.Forms.ToolBarButton tlbRetreiveColumns;
		public System.Windows.Forms.ToolBarButton tlbRetreiveStructure;
		public System.Windows.Forms.ToolBarButton tlbRetreiveHierarchicalStructure;
		public System.Windows.Forms.ToolBarButton tlbAddColumn;
		public System.Windows.Forms.ToolBarButton tlbRemoveColumn;
		public System.Windows.Forms.ToolBarButton tlbClearColumn;
		private System.Windows.Forms.ToolBarButton toolBarSeparator4;
		public System.Windows.Forms.ToolBarButton tlbNextColumn;
		public System.Windows.Forms.ToolBarButton tlbPrevColumn;
		public System.Windows.Forms.ColumnHeader columnHeader;
		private System.Windows.Forms.Button _okButton;
		private System.Windows.Forms.Button _cancelButton;
		private System.Windows.Forms.Button _applyButton;
		private System.Windows.Forms.ToolBarButton _moveSeparator;
		private System.Windows.Forms.ImageList _imageList;
		private System.Windows.Forms.ToolBarButton _toolBarSeparator5;
		private System.Windows.Forms.ToolBarButton _toolBarButtonLayoutUpdate;
		private System.Windows.Forms.TabPage _languageTabPage;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton _defaultRadioButton;
		private System.Windows.Forms.Label _currentCultureLabel;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.RadioButton _uiCultureRadioButton;
		private System.Windows.Forms.RadioButton _customRadioButton;
		private System.Windows.Forms.Label _customCultureLabel;
		private System.Windows.Forms.ComboBox _customComboBox;
		private System.Windows.Forms.TextBox _serverPathTextBox;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBar _cultureToolBar;
		private System.Windows.Forms.Panel _cultureListPanel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel _addCultureGroupBox;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button _newCultureButton;
		private System.Windows.Forms.Button _addCultureButton;
		private System.Windows.Forms.ComboBox _cultureComboBox;
		private System.Windows.Forms.TextBox _displayNameTextBox;
		private System.Windows.Forms.ListBox _cultureListBox;
		private System.Windows.Forms.Panel _manageLanguagePanel;
		private System.Windows.Forms.ToolBar _toolBarLanguageSave;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.Label label10;
		/// <summary>
		/// Shows the texts of one language file section; its Tag is set to "Dirty" while edits have
		/// not been saved.
		/// </summary>
		private System.Windows.Forms.DataGrid _languageDataGrid;
		/// <summary>
		/// Element tree of the open language file; SaveChangesToFile turns the selected node's
		/// FullPath into an XPath query.
		/// </summary>
		private System.Windows.Forms.TreeView _currentDataFileTreeView;
		private System.Windows.Forms.Label label6;
		
		// Grid being edited
		internal WebGrid _webGrid = null;
		// Local variables
		private XmlDocument _xmlData = null;
		/// <summary>
		/// Copy that receives every edit; it is disposed on OK or Cancel, so the grid being edited
		/// changes only through ApplyChanges.
		/// </summary>
		private WebGrid _workingWebGrid = null;
		/// <summary>
		/// Data source reduced to a DataSet by the constructor; when it is null, the structure
		/// retrieval toolbars stay disabled.
		/// </summary>
		private object _dataSource = null;
		/// <summary>
		/// Built on the first selection of the Custom Editors node and null until then, so
		/// ApplyChanges copies editors back only if that node was opened.
		/// </summary>
		private WebGridCustomEditorCollection _currentEditors = null;
		/// <summary>
		/// Full path of the List.xml that lists the language files; set only when
		/// LoadCultureRadioButton loads that list successfully.
		/// </summary>
		private string _manageLanguagePath = "";
		/// <summary>
		/// Physical folder that holds the language files; every language file path is built from
		/// it.
		/// </summary>
		private string _customLanguagePath = "";
		/// <summary>
		/// Language file whose texts are currently shown; set by ReadNode and read when the texts
		/// are shown or saved.
		/// </summary>
		private string _diskPath = "";

		/// <summary>
		/// Reduces the data source to a DataSet, copies the edited grid into a fresh working grid,
		/// builds the property tree from that copy and leaves Apply disabled until the first edit.
		/// </summary>
		public GridDesigner(WebGrid webGrid, object dataSource)
		{
			InitializeComponent();
			_webGrid = webGrid;
			_workingWebGrid = new WebGrid();
			// A DataView or DataTable is replaced by the DataSet that contains it. For example, a
			// DataTable that belongs to no DataSet yields null here, so the retrieval toolbars
			// below are disabled.
			if (dataSource is System.Data.DataView)
				dataSource = ((DataView) dataSource).Table.DataSet;
			else if (dataSource is System.Data.DataTable)
				dataSource = ((DataTable) dataSource).DataSet;
			if (dataSource == null)
			{
				// Disable structure retrieval if there is no datasource
				this._collectionToolBar.Enabled = false;
				this._tablePropertyToolBar.Enabled = false;
			}
			_dataSource = dataSource;
			// Settings are copied rather than shared, so Cancel leaves the edited grid as it was
			// apart from anything already applied.
			_workingWebGrid.LayoutSettings.CopyFrom(webGrid.LayoutSettings);
			_workingWebGrid.AllowAutoDataCaching = webGrid.AllowAutoDataCaching;
			_workingWebGrid.ID = webGrid.ID;
			_workingWebGrid.Height = webGrid.Height;
			_workingWebGrid.Width = webGrid.Width;
			// The working copy is given the reduced DataSet instead of the edited grid's own data
			// source value.
			_workingWebGrid.dataSourceValue = dataSource;
			_workingWebGrid.DataMember = webGrid.DataMember;
			_workingWebGrid.RuntimeLicenseKey = webGrid.RuntimeLicenseKey;
			_workingWebGrid.DataCacheStorage = webGrid.DataCacheStorage;
			_workingWebGrid.StateRestorationLevel = webGrid.StateRestorationLevel;
			_workingWebGrid.Designer = webGrid.Designer;
			// Copy necessary properties
			_workingWebGrid.RootTable.CopyFrom(webGrid.RootTable);
			_workingWebGrid.CustomEditors.CopyFrom(webGrid.CustomEditors);
			_workingWebGrid.ApplyLayoutToTables(null);
			// Tree nodes refer to the working copy's objects, so property grid edits change only
			// the copy.
			this.LoadNodes();
			// Apply stays disabled until LayoutLoaded is called by an edit.
			this._applyButton.Enabled = false;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed disposal releases the icon container; a finalizer call goes straight
			// to the base.
			if( disposing )
			{
				if(_icon != null)
					_icon.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Events
		/// <summary>
		/// Add panel list
		/// </summary>
		private void _listBoxAdd_Click(object sender, System.EventArgs e)
		{}
		/// <summary>
		/// Event to load layout set file
		/// </summary>
		private void _ListBox_Click(object sender, System.EventArgs e)
		{
			// Selects the root's first child, which LoadNodes always adds as Layout Settings, and
			// then rebuilds the layout list from the start.
			TreeNodeCollection nodes = treeView1.Nodes;
			nodes[0].Nodes[0].EnsureVisible();	// Ensure node after expand is visible
			treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
			// The two category nodes are recreated on each click, so layout entries are never
			// listed twice; the custom category must stay at index 1, where the other handlers
			// look for it.
			_layoutTreeView.Nodes.Clear();
			_layoutTreeView.Nodes.Add(new TreeNode("Predefined Layout", 3, 3));
			_layoutTreeView.Nodes.Add(new TreeNode("Custom Layout", 4, 4));
			// List.xml in the Layout folder of the install folder lists the predefined layouts,
			// one child element for each.
			string fileDir = _webGrid.GetInstallFolder() + "\\Layout\\List.xml";
			string dirDir = _webGrid.GetInstallFolder() + "\\CustomLayout";
			_xmlData = new XmlDocument();
			// With a null resolver, external resources referenced by the XML are not fetched.
			_xmlData.XmlResolver = null;
			_xmlData.Load(fileDir);
			XmlElement root = _xmlData.DocumentElement;
			TreeNode preNode = _layoutTreeView.Nodes[0];
			foreach(XmlNode node in root.ChildNodes)
			{
				// Each child of the list must carry a Name attribute; that name becomes the node
				// text that the preview and load handlers later look up.
				TreeNode tn = new TreeNode(node.Attributes.GetNamedItem("Name").Value);
				tn.ImageIndex = 0;
				// The "Predefined" and "Custom" tags are the only values that the preview and load
				// handlers act on; the category nodes keep a null Tag.
				tn.Tag = "Predefined";
				preNode.Nodes.Add(tn);
			}
			// The CustomLayout folder is optional; without it the custom category stays empty.
			if(Directory.Exists(dirDir))	// Load Custom Layout Files
				LoadCustomLayoutFiles();
		}
		/// <summary>
		/// Appends one node for each .WGL file in CustomLayout under the custom category. It does
		/// not clear that category, so callers clear it first. The node text is the file name with
		/// its extension, which btnLoad_Click appends to the folder path.
		/// </summary>
		private void LoadCustomLayoutFiles()
		{
			string tmpPath = _webGrid.GetInstallFolder();
			DirectoryInfo dir = new DirectoryInfo(tmpPath + "\\CustomLayout");
			FileInfo[] fList = dir.GetFiles("*.WGL");
			TreeNode node = _layoutTreeView.Nodes[1];
			TreeNode tn;
			for(int i = 0; i < fList.Length; i++)
			{
				FileInfo file = fList[i];
				tn = new TreeNode(file.Name);
				tn.ImageIndex = 0;
				tn.Tag = "Custom";
				node.Nodes.Add(tn);
			}			
		}
		/// <summary>
		/// Load image to picturebox
		/// </summary>
		private void _treeViewLayout_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Only predefined entries have a preview image; custom files, category nodes and nodes
			// with a null Tag clear the picture instead.
			string pathDir = _webGrid.GetInstallFolder();
			string imgFile = pathDir + "\\Layout\\";
			TreeNode tn1 = e.Node;
			string tag;
			if(tn1.Tag != null)
			{
				tag = e.Node.Tag.ToString();
				if(tag == "Predefined")
				{
					// The image path comes from the PreviewImage attribute of the list element
					// whose Name matches the node text, relative to the Layout folder.
					imgFile += this._xmlData.SelectSingleNode("//LayoutItem[@Name='" + e.Node.Text + "']").Attributes.GetNamedItem("PreviewImage").Value;
					// Read through File, whose path mapping also serves Mono (GDI+ opens files itself).
					this._previewPictureBox.Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(imgFile)));
					return;
				}
			}
			this._previewPictureBox.Image = null;
		}
		/// <summary>
		/// Load and replace current layout settings with predefined/custom layout
		/// </summary>
		private void btnLoad_Click(object sender, System.EventArgs e)
		{
			// Loads the selected layout into the working copy only. The designer is still marked
			// dirty at once, and Apply is enabled so the user can copy the layout across.
			string layoutDir = _webGrid.GetInstallFolder() + "\\Layout\\";
			string customDir = _webGrid.GetInstallFolder() + "\\CustomLayout\\";
			TreeNode tn = _layoutTreeView.SelectedNode;
			// Category nodes have a null Tag, so loading with only a category selected does
			// nothing.
			if(tn == null || tn.Tag == null)
				return;
			string tag = tn.Tag.ToString();
			if(tag == "Predefined")
			{
				// For a predefined layout, the DataFile attribute of the matching list element
				// names the file within the Layout folder.
				string fileName = layoutDir + _xmlData.SelectSingleNode("//LayoutItem[@Name='" + tn.Text + "']").Attributes.GetNamedItem("DataFile").Value;
				this._workingWebGrid.LoadLayout(fileName);
				_webGrid.Designer.IsDirty = true;
				LayoutLoaded();
			}
			else if(tag == "Custom")
			{
				// For a custom layout, the node text is the file name inside CustomLayout.
				string fileDir = customDir + tn.Text;
				this._workingWebGrid.LoadLayout(fileDir);
				_webGrid.Designer.IsDirty = true;
				LayoutLoaded();
			}
		}
		/// <summary>
		/// Save current layout to a Layout Set file
		/// </summary>
		private void _saveDialog_FileOk(object sender, CancelEventArgs e)
		{
			// Writes the working copy's layout to the chosen file and then lists the CustomLayout
			// folder again; a file saved elsewhere does not appear in that list.
			_workingWebGrid.SaveLayout(this.saveDialog.FileName);
			// Reload list of custom layout
			TreeNode tn = this._layoutTreeView.Nodes[1];	// Get custom design node
			tn.Nodes.Clear();		// Remove all
			LoadCustomLayoutFiles();
		}
		/// <summary>
		/// Saving current layout to "Custom Layout" dir
		/// </summary>
		private void _saveButton_Click(object sender, System.EventArgs e)
		{
			// Creates CustomLayout under the install folder if needed, so the save dialog can
			// start there.
			string path = _webGrid.GetInstallFolder();
			string dirPath = path + "\\CustomLayout";
			if(!Directory.Exists(dirPath))
			{
				DirectoryInfo dir = new DirectoryInfo(path);
				dir.CreateSubdirectory("CustomLayout");
			}
			this.saveDialog.InitialDirectory = dirPath;
			this.saveDialog.ShowDialog();
		}
		/// <summary>
		/// Browse for a layout file to add
		/// </summary>
		private void _loadButton_Click(object sender, System.EventArgs e)
		{
			this.fileDialog.ShowDialog();
		}
		/// <summary>
		/// Copy layout file from user-defined directory into Custom Layout directory
		/// </summary>
		private void _fileDialog_FileOk_1(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Copies the picked file into CustomLayout and refreshes the custom list.
			string file = fileDialog.FileName;
			string path = _webGrid.GetInstallFolder();
			string path2 = path + "\\CustomLayout";
			FileInfo srcFile = new FileInfo(file);
			DirectoryInfo dirInfo = new DirectoryInfo(path);
			if(!Directory.Exists(path2))
				dirInfo.CreateSubdirectory("CustomLayout");
			string tmp = srcFile.Name;
			string newFile = path2 + "\\" + srcFile.Name;
			// The comparison is of full path strings, so it catches a file picked from inside
			// CustomLayout itself.
			if(file == newFile)
			{
				MessageBox.Show("Layout file already exists in CustomLayout directory.\nPlease add Layout file from another directory.");
				return;
			}
			// On a name clash, "_1.wgl" is used in place of everything from the first dot on. For
			// example, "Blue.wgl" becomes "Blue_1.wgl" and "My.Dark.wgl" becomes "My_1.wgl".
			if(File.Exists(newFile))
			{
				string trunc = tmp.Substring(0, tmp.IndexOf("."));
				string ext = "_1.wgl";
				tmp = trunc + ext;
				newFile = path2 + "\\" + tmp;
			}
			// The copy overwrites, so importing a third file with the same name replaces the
			// existing "_1" copy.
			srcFile.CopyTo(newFile, true);
			TreeNode tn = this._layoutTreeView.Nodes[1];	// Get custom design node
			tn.Nodes.Clear();		// Remove all
			LoadCustomLayoutFiles();
		}
		/// <summary>
		/// OK button to update parent control
		/// </summary>
		private void _okButton_Click(object sender, System.EventArgs e)
		{
			// Applies, then disposes the working copy and clears the field before closing.
			ApplyChanges();
			_workingWebGrid.Dispose();
			_workingWebGrid = null;
			Close();
		}
		/// <summary>
		/// Discard all current changes
		/// </summary>
		private void _cancelButton_Click(object sender, System.EventArgs e)
		{
			// Discards the working copy; changes already copied back with Apply stay on the edited
			// grid.
			_workingWebGrid.Dispose();
			Close();
			Dispose();
		}
		/// <summary>
		/// Apply current changes to parent control
		/// </summary>
		private void _applyButton_Click(object sender, System.EventArgs e)
		{
			// Copies the working copy back while the form stays open, then marks the designer
			// dirty and redraws its design-time HTML. ApplyChanges disables Apply again until the
			// next edit.
			ApplyChanges();
			_webGrid.Designer.IsDirty = true;
			_webGrid.Designer.UpdateDesignTimeHtml();
		}
		/// <summary>
		/// Load settings of the selected node into the matching panel
		/// </summary>
		private void _treeView_AfterSelect_Panel(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Shows the panel that fits the selected node's object, choosing it by the runtime
			// type name of the node's Tag.
			TreeNode node = e.Node;
			object obj = node.Tag;
			// The editor collection merges designer-level and grid-level editors once, and is
			// cached in the node's Tag so later selections reuse the same objects.
			if(e.Node.Text == "Custom Editors" && this._currentEditors == null) // Run only once
			{
				this._currentEditors = new WebGridCustomEditorCollection();
				this._currentEditors.AddFromCollection(this._workingWebGrid.GetDesignerLevelCustomEditors());
				this._currentEditors.AddFromCollection(this._workingWebGrid.GetGridLevelCustomEditors());
				foreach(WebGridCustomEditor editor in this._currentEditors)
				{
					// PersistenceSetting keeps each editor's Persistence as it was on loading, so
					// ApplyChanges can compare it with the value the user leaves in the property
					// grid.
					editor.PersistenceSetting = editor.Persistence;
				}
				e.Node.Tag = this._currentEditors;
				obj = this._currentEditors;
			}
			if(obj == null)
				return;
			// The cases match exact type names, so a renamed or derived type falls through to the
			// default branch.
			switch (obj.GetType().Name)
			{
				// Layout settings use the working grid's LayoutSettings, which is the same object
				// LoadNodes stored in the tag.
				case "LayoutSet":
					LayoutSet scheme = this._workingWebGrid.LayoutSettings;
					ShowPanel(scheme, this._webGridCollectionPanel, this._collectionPropertyGrid);
					this._collectionToolBar.Visible = true;
					break;
				// The root grid node and layout settings show the retrieval toolbar; the settings
				// objects below hide it.
				case "WebGrid":
					ShowPanel(obj, this._webGridCollectionPanel, this._collectionPropertyGrid);
					this._collectionToolBar.Visible = true;
					break;
				case "WebGridTable":
					ShowPanel(obj, this._webGridTablePanel, this._webGridTablePropertyGrid);
					break;
				case "ImageSettings":
				case "ClientEvents":
				case "WebGridFormatStyle":
				case "FocusStyle":
					ShowPanel(obj, this._webGridCollectionPanel, this._collectionPropertyGrid);
					this._collectionToolBar.Visible = false;
					break;
				// Every other type, including the collection nodes, goes to the list panel:
				// ShowPanel clears the property grid for a collection, the list is filled and its
				// first item is selected, which shows that item's properties.
				default:
					ShowPanel(obj, this._layoutToolBarPanel, this._columnSetPropertyGrid);
					this._columnListView.Select();
					LoadListView(this._columnListView, this.treeView1.SelectedNode);
					SetSelectedIndex(this._columnListView, 0);
					// ColumnSet Designer button is only available for column sets
					if(obj is WebGridColumnSetCollection)
						this._layoutToolBar.Buttons[this._layoutToolBar.Buttons.Count - 1].Visible = true;
					else
						this._layoutToolBar.Buttons[this._layoutToolBar.Buttons.Count - 1].Visible = false;
					break;
			}
		}
		// Edit the collection shown in the list view
		private void _layoutToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons are matched by their Text, so renaming a button breaks its action.
			switch(e.Button.Text)
			{
				// After an add, the list is refilled and the new last item is selected.
				case "Add":
					AddTreeView(this.treeView1.SelectedNode);
					LoadListView(_columnListView, this.treeView1.SelectedNode);
					SetSelectedIndex(_columnListView, _columnListView.Items.Count - 1);
					break;
				// Remove selected item
				case "Remove":
					// The property grid is cleared before removing, so it never shows the removed
					// element. The previous item is selected afterwards; removing item 0 gives
					// index -1, which SetSelectedIndex turns into item 0.
					if(this._columnListView.SelectedItems.Count > 0)
					{
						int index = this._columnListView.SelectedItems[0].Index;
						this._columnSetPropertyGrid.SelectedObject = null;
						RemoveTreeView(this.treeView1.SelectedNode, this._columnListView);
						LoadListView(_columnListView, this.treeView1.SelectedNode);
						SetSelectedIndex(_columnListView, index - 1);
					}
					break;
				// Clear all items
				case "Clear":
					this._columnSetPropertyGrid.SelectedObject = null;
					ClearTreeView(this.treeView1.SelectedNode);
					LoadListView(_columnListView, this.treeView1.SelectedNode);
					break;
				// Move Down
				case "Move Down":
					MoveDownTreeView(this.treeView1.SelectedNode, _columnListView);
					break;
				// Move Up
				case "Move Up":
					MoveUpTreeView(this.treeView1.SelectedNode, _columnListView);
					break;
				// Open ColumnSet Designer
				case "ColumnSet Designer...":
					// Opens the column set designer on the table that owns the selected column set
					// collection.
					WebGridColumnSetCollection columnSets = (WebGridColumnSetCollection) this.treeView1.SelectedNode.Tag;
					ColumnSetDesigner csd = new ColumnSetDesigner(columnSets.OwnerTable);
					csd.ShowDialog();
					// On OK the list is refilled. If any column sets exist, the table's RowLayout
					// becomes ColumnSet; otherwise it returns to PlainColumn and the property grid
					// is emptied.
					if(csd.DialogResult == DialogResult.OK)
					{
						// Repopulate columnset collection
						LoadListView(_columnListView, this.treeView1.SelectedNode);
						SetSelectedIndex(_columnListView, 0);
						// Ensure column setting always refresh
						if(this._columnListView.Items.Count > 0)
							columnSets.OwnerTable.RowLayout = RowLayoutMode.ColumnSet;
						else
						{
							columnSets.OwnerTable.RowLayout = RowLayoutMode.PlainColumn;
							this._columnSetPropertyGrid.SelectedObject = null;
						}
					}
					break;
			}
			// Refresh child table nodes after structural changes
			if(this.treeView1.SelectedNode.Tag.GetType().Name == "WebGridTableCollection")
				ReloadNode(this.treeView1.SelectedNode);
			// When the node is a ChildTables collection, its child table nodes are rebuilt so the
			// tree matches adds, removes and moves. Apply is enabled after any button, even one
			// that changed nothing.
			LayoutLoaded();
		}
		// Selected item changed
		private void _collectionListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Selection changes also fire when an item is deselected, so the panel is updated only
			// when an item is selected.
			if(this._columnListView.SelectedItems.Count > 0)
				ShowPanel(this._columnListView.SelectedItems[0].Tag, this._layoutToolBarPanel, this._columnSetPropertyGrid);
		}
		/// <summary>
		/// Event to retrieve or replace all structure after changing the DataSource/DataMember
		/// </summary>
		private void _collectionToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// "Retrieve Structure" refreshes the working copy's structure; any other button
			// replaces the whole table hierarchy after the user confirms.
			if(e.Button.Text == "Retrieve Structure")
			{
				this._workingWebGrid.RetrieveStructure();
			}
			else
			{
				if(MessageBox.Show("Are you sure want to replace all Table's structure ?", "Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					// After a hierarchical retrieval, LoadNodes rebuilds the whole tree from the
					// copy, because every table node may have changed, and then selects the root's
					// second child again.
					_workingWebGrid.RetrieveHierarchicalStructure();
					treeView1.Nodes[0].Nodes[1].Remove();
					LoadNodes();
					treeView1.SelectedNode = treeView1.Nodes[0].Nodes[1];
				}
			}
			LayoutLoaded();
		}
		/// <summary>
		/// Event to check whether user has changed the value of property
		/// </summary>
		private void _collectionPropertyGrid_PropertyValueChanged(object sender, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			// To appropriately change the content of TreeView's ColumnSets
			if(e.ChangedItem.Label == "(ID)")
				this.treeView1.SelectedNode.Text = this.treeView1.SelectedNode.Text.Replace(e.OldValue.ToString(), e.ChangedItem.Value.ToString());
			// An "(ID)" change has already replaced the old ID in the node text, for example
			// turning "WebGrid - Grid1" into "WebGrid - Orders". Any change enables Apply.
			LayoutLoaded();
		}
		/// <summary>
		/// Event for edit column
		/// </summary>
		private void _columnSetPropertyGrid_PropertyValueChanged(object sender, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			// A Name under Font is the font's name, not the element's, so the rename step skips
			// it.
			bool isTableStyle = true;
			if(e.ChangedItem.Parent != null)
			{
				//Skip Font style changing
				if(e.ChangedItem.Parent.Label == "Font")
					isTableStyle = false;
			}

			// The && binds more tightly than the ||, so the Font check applies only to Name;
			// DataMember and ColumnMember changes always rename the list item.
			if( isTableStyle && e.ChangedItem.Label == "Name" ||
			    e.ChangedItem.Label == "DataMember" ||
			    e.ChangedItem.Label == "ColumnMember"
			    )
			{
				// The first hyphen is always the one in the "[i] - " prefix that LoadListView
				// writes. For example, "[2] - Col" becomes "[2] - Amount" when the value changes
				// to "Amount".
				string tmpValue = _columnListView.SelectedItems[0].Text;
				int startIndex=0,endIndex=tmpValue.IndexOf("-");
				_columnListView.SelectedItems[0].Text = tmpValue.Substring(startIndex,endIndex+1) + " " + e.ChangedItem.Value.ToString();
				// Keep child table node name in sync
				if(_columnListView.SelectedItems[0].Tag.GetType().Name == "WebGridTable")
				{
					// Child table nodes under a ChildTables node are built in the same collection
					// order as the list, so the list index also finds the tree node.
					TreeNodeCollection nodes = this.treeView1.SelectedNode.Nodes;
					int index = _columnListView.SelectedItems[0].Index;
					nodes[index].Text = e.ChangedItem.Value.ToString();
				}
			}
			// ColumnCount cannot be edited here: the old value is put back and the user is sent to
			// the column set designer.
			if(e.ChangedItem.Label == "ColumnCount")
			{
				WebGridColumnSet columnSet = (WebGridColumnSet) _columnListView.SelectedItems[0].Tag;
				columnSet.ColumnCount = int.Parse(e.OldValue.ToString());
				MessageBox.Show("Please change ColumnCount property in Designer.");
			}
			LayoutLoaded();
		}
		private void _webGridTablePropertyGrid_PropertyValueChanged(object sender, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			// Keeps the table's tree label in step with its Name or DataMember. Font
			// sub-properties and properties of any component whose type name contains
			// PreviewRowSettings are left out.
			bool isTableStyle = true;
			if(e.ChangedItem.Parent != null)
			{
				//Skip Font style changing
				if(e.ChangedItem.Parent.Label == "Font")
					isTableStyle = false;
			}
			if(e.ChangedItem.PropertyDescriptor.ComponentType.FullName.IndexOf("PreviewRowSettings") >= 0)
				isTableStyle = false;

			if(isTableStyle)
			{
				if( e.ChangedItem.Label == "Name" ||
					e.ChangedItem.Label == "DataMember"
					)
				{
					string text = this.treeView1.SelectedNode.Text;
					// The root table's label keeps its "RootTable - " prefix. For example,
					// "RootTable - Orders" becomes "RootTable - Customers", while a child table's
					// label becomes just the new value.
					if(text.IndexOf("RootTable") >= 0)
						text = text.Substring(0, text.IndexOf("-") + 1) + " " + e.ChangedItem.Value.ToString();
					else
						text = e.ChangedItem.Value.ToString();
					this.treeView1.SelectedNode.Text = text;
				}
			}
			LayoutLoaded();
		}

		/// <summary>
		/// Retrieve structure of the selected table
		/// </summary>
		private void _toolBarSection_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Both buttons look the table up by name in the working copy, give it the form's
			// DataSet and retrieve its structure; the selected node's Tag must be a WebGridTable.
			if(e.Button.Text == "Retrieve Columns")
			{
				WebGridTable child = _workingWebGrid.GetTableByName(((WebGridTable)this.treeView1.SelectedNode.Tag).Name);
				child.dataSourceObject = _dataSource;
				child.RetrieveStructure();
			}
			else
			{
				if(MessageBox.Show("Are you sure want to retrieve childTable's structure ?","Confirmation",MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					WebGridTable table = _workingWebGrid.GetTableByName(((WebGridTable)this.treeView1.SelectedNode.Tag).Name);
					table.dataSourceObject = _dataSource;
					table.RetrieveHierarchicalStructure();
					// CreateNodeWebGridTable adds Columns, ColumnSets, FormatConditions,
					// GroupColumns, SortColumns, FilterColumns, Rows and ChildTables in that
					// order, so index 7 is the ChildTables node that is rebuilt.
					ReloadNode(this.treeView1.SelectedNode.Nodes[7]);
				}
			}
			LayoutLoaded();
		}
		/// <summary>
		/// Copy the working grid settings back to the edited grid
		/// </summary>
		private void ApplyChanges()
		{
			// Resets the edited grid's layout before copying, so settings that are left out of the
			// copy fall back to their defaults rather than staying as they were.
			WebGrid grid = this._webGrid;
			grid.LayoutSettings.Reset();
			grid.LayoutSettings.CopyFrom(_workingWebGrid.LayoutSettings);
			grid.AllowAutoDataCaching = _workingWebGrid.AllowAutoDataCaching;
			grid.ID = _workingWebGrid.ID;
			grid.Height = _workingWebGrid.Height;
			grid.Width = _workingWebGrid.Width;
			grid.DataMember = _workingWebGrid.DataMember;
			grid.RuntimeLicenseKey = _workingWebGrid.RuntimeLicenseKey;
			grid.DataCacheStorage = _workingWebGrid.DataCacheStorage;
			grid.StateRestorationLevel = _workingWebGrid.StateRestorationLevel;
			grid.RootTable.CopyFrom(_workingWebGrid.RootTable);
			// Editors are copied only if the Custom Editors node was ever opened; otherwise the
			// grid keeps the list it had.
			if(_currentEditors != null)
				grid.CustomEditors.CopyFrom(_currentEditors);
			// Editors that are not kept at grid level are installed instead
			ArrayList removed = new ArrayList();
			// Editors kept at ControlLevel stay in the grid's list, and those that started at
			// DesignerLevel are uninstalled. Any other editor leaves the list, and is installed
			// only when its ExtraValue is empty.
			foreach(WebGridCustomEditor editor in grid.CustomEditors)
			{
				if(editor.Persistence == PersistenceType.ControlLevel)
				{
					if(editor.PersistenceSetting == PersistenceType.DesignerLevel)
						grid.RemoveInstalledEditor(editor);
				}
				else
				{
					if(editor.ExtraValue == "")
						grid.AddInstalledEditor(editor);
					removed.Add(editor);
				}
			}
			// Removal waits for a second loop, so the collection is not changed while foreach
			// walks it.
			for(int i = 0; i < removed.Count; i++)
				grid.CustomEditors.Remove((WebGridCustomEditor) removed[i]);
			removed = null;
			// Apply stays off until the next edit calls LayoutLoaded.
			this._applyButton.Enabled = false;
		}
		/// <summary>
		/// Add a new item to the collection of the node
		/// </summary>
		private void AddTreeView(TreeNode tn)
		{
			// Chooses what to add by the node's label, so the labels used in LoadNodes and
			// CreateNodeWebGridTable must match these cases exactly. Names are set after Add, from
			// the Position or Index the element has once it is in the collection.
			switch (tn.Text)
			{
				// WebGridColumn
				case "Columns":
					WebGridColumnCollection colCollection = (WebGridColumnCollection) tn.Tag;
					WebGridColumn column = this.CreateColumn();
					colCollection.Add(column);
					// The placeholder name from CreateColumn is replaced, and the column is linked
					// to the collection's table.
					column.name = "Column" + column.Position;
					column.setParentTable(colCollection.Table);
					break;
				case "ChildTables":
					WebGridTableCollection tableCollection = (WebGridTableCollection)tn.Tag;
					WebGridTable autoTable = this.CreateTable();
					tableCollection.Add(autoTable);
					autoTable.Name = "Table" + autoTable.Position;
					break;
				// Grid Group
				case "GroupColumns":
					WebGridGroupCollection groupCollection = (WebGridGroupCollection)tn.Tag;
					WebGridGroup group = this.CreateGroupColumn();
					group.table = groupCollection.Table;
					groupCollection.Add(group);
					group.Name = "GroupColumn" + group.Index;
					break;
				// WebGridRow
				case "Rows":
					// The check is on the edited grid's DataMember, not the working copy's. Rows
					// can be added only when it is empty.
					if(_webGrid.DataMember != "")
					{
						MessageBox.Show("Rows can't be added while the WebGrid has DataSource assigned.");
					}
					else
					{
						WebGridRowCollection rowCollection = (WebGridRowCollection)tn.Tag;
						WebGridRow webRow = this.CreateWebGridRow();
						rowCollection.Add(webRow);
						webRow.Name = "Row" + webRow.Position;
						webRow.table = rowCollection.OwnerTable;
                        
						// Each new row gets one cell per column of its table, named by position: a
						// table with three columns gives Cell0, Cell1 and Cell2.
						for(int i = 0; i < webRow.table.Columns.Count; i++)
						{
							WebGridCell cell = new WebGridCell();
							cell.Row = webRow;
							cell.ColumnData = webRow.table.Columns[i];
							cell.Name = "Cell" + i.ToString();
							webRow.Cells.Add(cell);
						}
					}
					break;
				// Sort Column
				case "SortColumns":
					// Sort entries use the group type and collection, but unlike group columns
					// they are not given a table here.
					WebGridGroupCollection sortCollection = (WebGridGroupCollection)tn.Tag;
					WebGridGroup sortColumn = this.CreateGroupColumn();
					sortCollection.Add(sortColumn);
					sortColumn.Name = "SortColumn" + sortColumn.Index;
					break;
				// Filter Column
				case "FilterColumns":
					WebGridFilterCollection filterCollection = (WebGridFilterCollection)tn.Tag;
					WebGridFilter filterColumn = new WebGridFilter();
					filterColumn.table = filterCollection.Table;
					filterCollection.Add(filterColumn);
					filterColumn.Name = "FilterColumn" + filterColumn.Index;
					break;
				// WebGridColumnSet
				case "ColumnSets":
					// The new set reads its table after Add, and gets one layout cell for each row
					// and column. For example, RowCount 2 with ColumnCount 3 adds six layouts: Row
					// 0, Col 0 to 2, then Row 1, Col 0 to 2.
					WebGridColumnSetCollection columnsetCollection = (WebGridColumnSetCollection)tn.Tag;
					WebGridColumnSet columnSetColumn = new WebGridColumnSet();
					columnsetCollection.Add(columnSetColumn);
					columnSetColumn.Name = "ColumnSet" + columnSetColumn.Position;
					columnSetColumn.Caption = columnSetColumn.Name;
					// Add all row layout by default
					for(int i = 0; i < columnSetColumn.table.ColumnSetSettings.RowCount; i++)
					{
						for(int j = 0; j < columnSetColumn.ColumnCount; j++)
						{
							WebGridRowLayout layout = new WebGridRowLayout();
							layout.Col = j;
							layout.Row = i;
							columnSetColumn.Layout.Add(layout);
						}
					}
					break;
				// FormatConditions
				case "FormatConditions":
					WebGridFormatConditionCollection formatCollection = (WebGridFormatConditionCollection)tn.Tag;
					WebGridFormatCondition formatCondition = new WebGridFormatCondition();
					formatCollection.Add(formatCondition);
					formatCondition.Name = "FormatCondition" + formatCondition.Index;
					break;
				// Text items are added without a name, so LoadListView shows their type name
				// instead.
				case "Text Settings":
					WebGridTextItemCollection textCollection = (WebGridTextItemCollection)tn.Tag;
					WebGridTextItem textItem = new WebGridTextItem();
					textCollection.Add(textItem);
					break;
				case "Custom Editors":
					WebGridCustomEditorCollection editorCollection = (WebGridCustomEditorCollection) tn.Tag;
					WebGridCustomEditor editor = new WebGridCustomEditor();
					editorCollection.Add(editor);
					editor.Name = "CustomEditor" + editor.Index;
					break;
			}
		}
		/// <summary>
		/// Removes at the selected list index; this matches the collection index because
		/// LoadListView lists the elements in enumeration order.
		/// </summary>
		private void RemoveTreeView(object obj, ListView listView)
		{
			ISCollectionBase collection = GetCollection(obj);
			int idx = listView.SelectedItems[0].Index;
			collection.RemoveAt(idx);
		}
		private void ClearTreeView(object obj)
		{
			ISCollectionBase collection = GetCollection(obj);
			collection.Clear();			
		}
		/// <summary>
		/// Get collection
		/// </summary>
		private ISCollectionBase GetCollection(object obj)
		{
			// Accepts a TreeNode or a ListViewItem and returns its Tag as a collection. Any object
			// whose type name is not exactly TreeNode is cast to ListViewItem.
			ISCollectionBase collection;
			if(obj.GetType().Name == "TreeNode")
			{
				// from tree
				TreeNode node = (TreeNode) obj;
				collection = (ISCollectionBase) node.Tag;
			}
			else
			{
				// from list
				ListViewItem item = (ListViewItem) obj;
				collection = (ISCollectionBase) item.Tag;
			}
			return collection;
		}
		/// <summary>
		/// Load all items of the node's collection into the list view
		/// </summary>
		private void LoadListView(ListView list, TreeNode tn)
		{
			// Only Tags whose direct base type is ISCollectionBase are listed; any other Tag
			// leaves the list as it is.
			if(tn.Tag.GetType().BaseType.Name == "ISCollectionBase")
			{
				ISCollectionBase collection = (ISCollectionBase) tn.Tag;
				IEnumerator enu = collection.GetEnumerator();
				int i = 0;
				list.Items.Clear();
				while(enu.MoveNext())
				{
					NamedObjectBase namedObject = (NamedObjectBase) enu.Current;
					string str = namedObject.Name;
					if(str == null)
						str = "";
					// Occurrences of the x0020x marker are shown as spaces, as in CreateNodeTable.
					if(str.IndexOf("x0020x") >= 0)
						str = str.Replace("x0020x", " ");
					// A null or empty name falls back to the element's type name. For example, an
					// unnamed text item shows as "[3] - WebGridTextItem".
					if(str == "")
						str = enu.Current.GetType().Name;
					ListViewItem item = new ListViewItem("[" + i.ToString() + "] - " + str);
					item.Tag = enu.Current;
					list.Items.Add(item);
					i++;
				}
			}
		}
		/// <summary>
		/// Sets the current selected index to a new specified value. 
		/// </summary>
		private void SetSelectedIndex(ListView list, int index)
		{
			// An index out of range selects the first item instead. With three items, index 5 or
			// -1 selects item 0; with no items nothing is selected.
			if((list.Items.Count > index) && (index >= 0))
			{
				list.Items[index].Selected = true;
			}
			else if(list.Items.Count > 0)
			{
				list.Items[0].Selected = true;
			}
		}
		/// <summary>
		///  Move a child table within its parent table
		/// </summary>
		private void EditTreeView(TreeNode tn, ListView list, int index, string str)
		{
			// Swaps the selected child table with the one at index, in the list and in the parent
			// table's childTables. The parent is the Tag of the tree node's parent. Items are
			// cloned before being written back into the list, so the swap does not lose either
			// item.
			if(index > -1 && index < list.Items.Count)
			{
				WebGridTable parentTable = (WebGridTable) tn.Parent.Tag;
				ListViewItem srcItem = (ListViewItem) list.Items[index].Clone();
				ListViewItem selectedItem = (ListViewItem) list.SelectedItems[0].Clone();
				int selectedIndex = this._columnListView.SelectedItems[0].Index;
				WebGridTable srcTable = (WebGridTable) srcItem.Tag;
				WebGridTable selTable = (WebGridTable) selectedItem.Tag;
				list.Items[index] = selectedItem;
				list.Items[index].Text = "[" + index.ToString() + "] - " + selTable.Name;
				list.Items[selectedIndex] = srcItem;
				list.Items[selectedIndex].Text = "[" + selectedIndex.ToString() + "] - " + srcTable.Name;
				if(str == "Move Down")
				{
					// Down and up use the same insert and remove steps as MoveCollectionItem,
					// applied to childTables.
					parentTable.childTables.Insert(index, selTable);
					parentTable.childTables.RemoveAt(index + 1);
					parentTable.childTables.Insert(index - 1, srcTable);
					parentTable.childTables.RemoveAt(index + 1);
				}
				else
				{
					parentTable.childTables.Insert(index, selTable);
					parentTable.childTables.RemoveAt(selectedIndex + 1);
				}
				// Show right side panel
				selectedItem.Selected = true;
			}
		}
		/// <summary>
		///  Move an item within its collection
		/// </summary>
		private void MoveCollectionItem(ListView list, int index, string str)
		{
			// Swaps the selected element with its neighbour at index, first in the list, with the
			// "[i] - " labels rewritten, and then in the element's own collection. An index out of
			// range does nothing, so moving the last item down has no effect.
			if(index > -1 && index < list.Items.Count)
			{
				ListViewItem srcItem = (ListViewItem) list.Items[index].Clone();
				ListViewItem selectedItem = (ListViewItem) list.SelectedItems[0].Clone();
				int selectedIndex = this._columnListView.SelectedItems[0].Index;
				NamedObjectBase srcObject = (NamedObjectBase) srcItem.Tag;
				NamedObjectBase selObject = (NamedObjectBase) selectedItem.Tag;
				ISCollectionBase col = srcObject.Collection;
				list.Items[index] = selectedItem;
				list.Items[index].Text = "[" + index.ToString() + "] - " + selObject.Name;
				list.Items[selectedIndex] = srcItem;
				list.Items[selectedIndex].Text = "[" + selectedIndex.ToString() + "] - " + srcObject.Name;
				// Moving down from 2 to 3: the selected element is put at 3 and the entry then at
				// 4 removed, then the neighbour is put at 2 and the entry at 4 removed again,
				// leaving the neighbour at 2 and the selected element at 3.
				if(str == "Move Down")
				{
					col.ItemInsert(index, selObject);
					col.RemoveAt(index + 1);
					col.ItemInsert(index - 1, srcObject);
					col.RemoveAt(index + 1);
				}
				else
				{
					// Moving up from 3 to 2: the selected element is put at 2, which pushes its
					// old entry to 4, and that entry is removed.
					col.ItemInsert(index, selObject);
					col.RemoveAt(selectedIndex + 1);
				}
				// Show right side panel
				selectedItem.Selected = true;
			}
		}
		/// <summary>
		/// A child table node's Tag is a WebGridTable, so it uses EditTreeView; collections use
		/// MoveCollectionItem. The bounds are checked by the callee.
		/// </summary>
		private void MoveDownTreeView(TreeNode tn, ListView list)
		{
			int count = list.SelectedItems.Count;
			if(count > 0)
			{		
				if(tn.Tag.GetType().Name == "WebGridTable")
					EditTreeView(tn, list, list.SelectedItems[0].Index + 1, "Move Down");
				else
					MoveCollectionItem(list, list.SelectedItems[0].Index + 1, "Move Down");
			}
		}
		private void MoveUpTreeView(TreeNode tn, ListView list)
		{
			if(list.SelectedItems.Count > 0)
			{
				ListViewItem sel = list.SelectedItems[0];
				// The first item cannot move up, so the check is made here, before any index is
				// computed.
				if(sel.Index > 0)
				{
					if(tn.Tag.GetType().Name == "WebGridTable")
						EditTreeView(tn, list, list.SelectedItems[0].Index - 1, "Move Up");
					else
						MoveCollectionItem(list, list.SelectedItems[0].Index - 1, "Move Up");
				}
			}
		}
		/// <summary>
		/// The factory names are placeholders; AddTreeView renames each element after adding it.
		/// </summary>
		private WebGridColumn CreateColumn()
		{
			WebGridColumn webColumn = new WebGridColumn();
			webColumn.Name = "Column1";

			return webColumn;
		}
		private WebGridTable CreateTable()
		{
			WebGridTable webTable = new WebGridTable();
			webTable.Name = "Table1";

			return webTable;
		}
		private WebGridRow CreateWebGridRow()
		{
			WebGridRow webRow = new WebGridRow();
			webRow.Name = "Row1";

			return webRow;
		}
		private WebGridGroup CreateGroupColumn()
		{
			WebGridGroup webGroup = new WebGridGroup();
			webGroup.Name = "Group1";

			return webGroup;
		}
		/// <summary>
		/// Load all nodes into TreeView.
		/// </summary>
		private void LoadNodes()
		{
			// Rebuilds the whole tree from the working copy. The order of the root's children is
			// relied on elsewhere: Layout Settings must stay first, and
			// _collectionToolBar_ButtonClick reselects the second child.
			this.treeView1.Nodes.Clear();
			string label = _workingWebGrid.GetType().Name + " - " + _workingWebGrid.ID;
			TreeNode root = new TreeNode(label, 5, 5);
			root.Tag = _workingWebGrid;
			this.treeView1.Nodes.Add(root);

			LayoutSet webStyle = this._workingWebGrid.LayoutSettings;
			root.Nodes.Add(this.CreateNode("Layout Settings", 7, this._workingWebGrid.LayoutSettings));
			// Image Settings
			root.Nodes.Add(this.CreateNode("Image Settings", 19, webStyle.ImageSettings));
			// ClientSide Events
			root.Nodes.Add(this.CreateNode("ClientSide Events", 19, webStyle.ClientSideEvents));
			root.Nodes.Add(this.CreateNode("Text Settings", 19, webStyle.TextSettings.TextItems));
			// Custom Editors starts with a null Tag; the selection handler fills it on first use.
			root.Nodes.Add(this.CreateNode("Custom Editors", 16, null));
			
			// Default Style
			TreeNode node2 = this.CreateNode("Default Styles", 3, null);
			// The Default Styles group has a null Tag, so selecting the group itself shows no
			// panel.
			root.Nodes.Add(node2);
			TreeNodeCollection nodes2 =  node2.Nodes;
			// Alternating Row
			nodes2.Add(this.CreateNode("AlternatingRowStyle", 3, webStyle.AlternatingRowStyle));
			// Button
			nodes2.Add(this.CreateNode("ButtonStyle", 3, webStyle.ButtonStyle));
			// Checked Row
			nodes2.Add(this.CreateNode("CheckedRowStyle", 3, webStyle.CheckedRowStyle));
			// Current Cell
			nodes2.Add(this.CreateNode("EditFocusCellStyle", 3, webStyle.EditFocusCellStyle));
			// Edit Textbox
			nodes2.Add(this.CreateNode("EditTextboxStyle", 3, webStyle.EditTextboxStyle));
			// Filter Row
			nodes2.Add(this.CreateNode("FilterRowStyle", 3, webStyle.FilterRowStyle));
			// Focus Cell
			nodes2.Add(this.CreateNode("FocusCellStyle", 3, webStyle.FocusCellStyle));
			// Footer
			nodes2.Add(this.CreateNode("FooterStyle", 3, webStyle.FooterStyle));
			// Frame
			nodes2.Add(this.CreateNode("FrameStyle", 3, webStyle.FrameStyle));
			// Group Row Info
			nodes2.Add(this.CreateNode("GroupRowInfoStyle", 3, webStyle.GroupRowInfoStyle));
			// Header
			nodes2.Add(this.CreateNode("HeaderStyle", 3, webStyle.HeaderStyle));
			// Hyperlink
			nodes2.Add(this.CreateNode("HyperlinkStyle", 3, webStyle.HyperlinkStyle));
			// Lost Focus Row
			nodes2.Add(this.CreateNode("LostFocusRowStyle", 3, webStyle.LostFocusRowStyle));
			// New Row
			nodes2.Add(this.CreateNode("NewRowStyle", 3, webStyle.NewRowStyle));
			// Preview Row
			nodes2.Add(this.CreateNode("PreviewRowStyle", 3, webStyle.PreviewRowStyle));
			// Row Header
			nodes2.Add(this.CreateNode("RowHeaderStyle", 3, webStyle.RowHeaderStyle));
			// Row
			nodes2.Add(this.CreateNode("RowStyle", 3, webStyle.RowStyle));
			// Selected Row
			nodes2.Add(this.CreateNode("SelectedRowStyle", 3, webStyle.SelectedRowStyle));
			// Sorted Column
			nodes2.Add(this.CreateNode("SortedColumnStyle", 3, webStyle.SortedColumnStyle));
			// Status Bar
			nodes2.Add(this.CreateNode("StatusBarStyle", 3, webStyle.StatusBarStyle));
			// ScrollBar
			nodes2.Add(this.CreateNode("ScrollBarStyle", 3, webStyle.ScrollBarStyle));

			// Add WebGrid Tables
			this.CreateNodeTable(this._workingWebGrid.RootTable, root);
		}
		/// <summary>
		/// Creates the node.
		/// </summary>
		/// <param name="label">The label.</param>
		/// <param name="index">The index.</param>
		/// <param name="obj">The obj.</param>
		/// <returns></returns>
		private TreeNode CreateNode(string label, int index, object obj)
		{
			// The same image index is used for the normal and the selected state.
			TreeNode node = new TreeNode(label, index, index);
			node.Tag = obj;
			return node;
		}
		/// <summary>
		/// Reload node(s) if any structural change happen to the WebGrid
		/// </summary>
		private void ReloadNode(TreeNode tnode)
		{
			// Expects a ChildTables node; it removes its nodes and rebuilds each child table
			// recursively. Because the node has a parent, the labels are plain table names.
			WebGridTableCollection tableCol = (WebGridTableCollection)tnode.Tag;
			tnode.Nodes.Clear();
			for(int i = 0; i < tableCol.Count; i++)
			{
				CreateNodeTable(tableCol[i], tnode);
			}
		}
		// Create WebGrid Nodes
		private void CreateNodeTable(WebGridTable table, TreeNode tn)
		{
			string text = "";
			// Only a table attached straight to the grid's root node has no grandparent, so only
			// it gets the "RootTable - " prefix, for example "RootTable - Orders".
			if(tn.Parent != null)
				text = table.tableName;
			else
				text = "RootTable - " + table.tableName;
			if(text.IndexOf("x0020x") >= 0)
				text = text.Replace("x0020x", " ");
			TreeNode node = new TreeNode(text, 6, 6);
			node.Tag = table;
			int index = tn.Nodes.Add(node);
			CreateNodeWebGridTable(table, node);
		}
		/// <summary>
		/// Adds the eight collection nodes in a fixed order, the ChildTables node last, and
		/// recurses into every child table. Each child's subtree sits under that ChildTables node.
		/// </summary>
		private void CreateNodeWebGridTable(WebGridTable table, TreeNode node)
		{
			// Columns
			this.CreateReferenceNode(table.Columns, node, "Columns", 8);
			// ColumnSets
			this.CreateReferenceNode(table.ColumnSets, node, "ColumnSets", 14);
			// Format Conditions
			this.CreateReferenceNode(table.FormatConditions, node, "FormatConditions", 15);
			// Group By
			this.CreateReferenceNode(table.GroupedColumns, node, "GroupColumns", 9);
			// Sort By
			this.CreateReferenceNode(table.SortedColumns, node, "SortColumns", 10);
			// Filter Column
			this.CreateReferenceNode(table.FilteredColumns, node, "FilterColumns", 11);
			//Rows
			this.CreateReferenceNode(table.Rows, node, "Rows", 12);
			// ChildTables
			TreeNode nodeChild = this.CreateReferenceNode(table.ChildTables, node, "ChildTables", 18);
			int count = table.ChildTables.Count;
			for(int i = 0; i < count; i++)
			{
				WebGridTable autoChild = table.ChildTables[i];
				// Recursive call
				CreateNodeTable(autoChild, nodeChild);
			}
		}
		/// <summary>
		/// Creates the reference node.
		/// </summary>
		/// <param name="collection">The collection.</param>
		/// <param name="node">The node.</param>
		/// <param name="label">The label.</param>
		/// <param name="index">The index.</param>
		/// <returns></returns>
		private TreeNode CreateReferenceNode(ISCollectionBase collection, TreeNode node, string label, int index)
		{
			TreeNode tn = new TreeNode(label, index, index);
			tn.Tag = collection;
			node.Nodes.Add(tn);
			return tn;
		}
		private void ShowPanel(object obj, Control con, PropertyGrid grid)
		{
			// The panels are stacked, so bringing one to the front hides the others.
			con.BringToFront();
			// A collection shows an empty property grid; only its elements, through the list, are
			// edited. Only the direct base type is checked.
			if(obj.GetType().BaseType.Name != "ISCollectionBase")
				grid.SelectedObject = obj;
			else
				grid.SelectedObject = null;
		}
		private void LayoutLoaded()
		{
			// Called after every edit, so Apply reflects unapplied changes.
			this._applyButton.Enabled = true;
		}
		/// <summary>
		/// Each language radio shows the hint stored in its Tag, sets the working copy's language
		/// mode and enables the culture choice only for Custom.
		/// </summary>
		private void rbDefault_CheckedChanged(object sender, EventArgs e)
		{
			this._customCultureLabel.Text = this._defaultRadioButton.Tag.ToString();
			this._customComboBox.Enabled = false;
			this._workingWebGrid.LayoutSettings.TextSettings.Language = LanguageMode.UseDefault;
		}
		private void _uiCultureRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			this._customCultureLabel.Text = this._uiCultureRadioButton.Tag.ToString();
			this._customComboBox.Enabled = false;
			this._workingWebGrid.LayoutSettings.TextSettings.Language = LanguageMode.UseCulture;
		}
		private void _customRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			this._customCultureLabel.Text = this._customRadioButton.Tag.ToString();
			this._customComboBox.Enabled = true;
			this._workingWebGrid.LayoutSettings.TextSettings.Language = LanguageMode.UseCustom;
		}
		/// <summary>
		/// Clicking the path box only swaps in its hint text.
		/// </summary>
		private void _serverPathTextBox_MouseClick(object sender, System.EventArgs e)
		{
			this._customCultureLabel.Text = this._serverPathTextBox.Tag.ToString();
		}
		/// <summary>
		/// Runs only when the third tab is selected. The culture lists are filled once, on first
		/// entry, and marked by setting the tab's Tag to "Loaded". On every entry the path, the
		/// radio buttons and the shown language file are set again from the working copy.
		/// </summary>
		private void _languageTabPage_Enter(object sender, System.EventArgs e)
		{
			if(this._tabControl.SelectedIndex == 2)
			{
				TabPage tmpTab = this._tabControl.SelectedTab;
				if(tmpTab.Tag == null)
				{
					// Get all culture
					DataTable dtTable = new DataTable();
					dtTable.Columns.Add(new DataColumn("Name"));
					dtTable.Columns.Add(new DataColumn("Value"));
					// Only specific cultures are listed, one row per culture, with its display
					// name shown and its culture name used as the value.
					CultureInfo[] cultureArray = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
					for(int i = 0; i < cultureArray.Length; i++)
					{
						CultureInfo tmpCulture = cultureArray[i];
						object[] objArray = new Object[2];
						objArray[0] = tmpCulture.DisplayName;
						objArray[1] = tmpCulture.Name;
						DataRow row = dtTable.Rows.Add(objArray);
					}
					this._customComboBox.DataSource = dtTable;
					this._customComboBox.DisplayMember = "Name";
					this._customComboBox.ValueMember = "Value";

					// The second combo gets its own copy of the table; binding both to one table
					// would share a currency manager and tie their selections together.
					DataTable defTable = dtTable.Copy();
					this._cultureComboBox.DataSource = defTable;
					this._cultureComboBox.DisplayMember = "Name";
					this._cultureComboBox.ValueMember = "Value";

					// Fills the language list from the stored LocalizationFolder; the result is
					// not used, since a failure has already shown a message.
					bool flag = LoadCultureRadioButton(this._workingWebGrid.LayoutSettings.TextSettings.LocalizationFolder,false);
					this._tabControl.SelectedTab.Tag = "Loaded";
				}
				LayoutSet webStyle = this._workingWebGrid.LayoutSettings;
				// Setting the text fires the TextChanged handler, but the value equals
				// LocalizationFolder, so nothing reloads.
				this._serverPathTextBox.Text = webStyle.TextSettings.LocalizationFolder;
				switch(this._workingWebGrid.LayoutSettings.TextSettings.Language)
				{
					case LanguageMode.UseDefault:
						this._defaultRadioButton.Checked = true;
						break;
					case LanguageMode.UseCulture:
						this._uiCultureRadioButton.Checked = true;
						break;
					case LanguageMode.UseCustom:
						this._customRadioButton.Checked = true;
						this._customComboBox.SelectedValue = this._workingWebGrid.LayoutSettings.TextSettings.UseLanguage;
						break;
				}
				// Loads the language file that is now selected, passing null arguments, which the
				// handler does not read.
				_cultureListBox_SelectedValueChanged(this,null);
			}
		}
		/// <summary>
		/// Load cultures into listbox
		/// </summary>
		private void _customTextBox_TextChanged(object sender, System.EventArgs e)
		{
			string tmpPath = this._serverPathTextBox.Text;
			LayoutSet webSettings = this._workingWebGrid.LayoutSettings;
			// A changed path is kept in LocalizationFolder only when a language list loads from
			// it; otherwise the last working folder stays.
			if(tmpPath != webSettings.TextSettings.LocalizationFolder)
			{
				if(LoadCultureRadioButton(this._serverPathTextBox.Text,false))
				{
					webSettings = this._workingWebGrid.LayoutSettings;
					webSettings.TextSettings.LocalizationFolder = this._serverPathTextBox.Text;
				}
			}
		}
		/// <summary>
		/// Maps a server virtual path to its physical folder
		/// </summary>
		private string GetVirtualPath(string path)
		{
			// Maps a virtual path to a folder on disk through IISManager and returns an empty
			// string when it cannot be mapped. The connection is closed on both return paths.
			IISManager tmpReg = new IISManager();
			tmpReg.Connect();
			string physicalPath = "";
			string tmpDir = "";
			// Expects a path that starts with a slash. The text between the first and second slash
			// names the virtual directory; a path with no second slash, such as "/Lang", returns
			// "".
			int fstBackslash = path.IndexOf("/", 0);
			int sndBackslash = path.Length > 0 ? path.IndexOf("/", 1) : -1;
			if(sndBackslash < 0)
			{
				tmpReg.Disconnect();
				return physicalPath;
			}
			tmpDir = path.Substring(fstBackslash + 1, sndBackslash - 1);
			// CekVirtualDirectory reports through its result whether the name was found and fills
			// physicalPath through the ref argument.
			bool found = tmpReg.CekVirtualDirectory(tmpDir, ref physicalPath);
			tmpReg.Disconnect();
			// The rest of the path is added with backslashes. For example, "/Lang/Files/Sub"
			// becomes the physical folder of "Lang" plus "\Files\Sub".
			if(found)
				physicalPath = physicalPath + "\\" + path.Substring(sndBackslash + 1).Replace("/", "\\");
			return physicalPath;
		}
		/// <summary>
		/// Populate _cultureListBox.
		/// </summary>
		private bool LoadCultureRadioButton(string manageLangPath, bool custom)
		{
			// With custom true, the stored folder and list file are reused and manageLangPath is
			// ignored; callers pass null. With false, the given localization folder is mapped to
			// disk and its List.xml is read.
			string rootPath = "";
			string filePath = "";
			if(custom)
			{
				rootPath = _customLanguagePath;
				filePath = _manageLanguagePath;
			}
			else
			{
				rootPath = GetVirtualPath(manageLangPath);
				filePath = rootPath + "\\List.xml";
			}
			// An unmapped folder gives an empty root, which is refused before any file is read.
			if(rootPath == "")
			{
				MessageBox.Show("Unable to load language list. Specified LocalizationFolder is not valid!");
				return false;
			}
			// Instantiate an XML Document & load XML data
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			try
			{
				doc.Load(filePath);
			}
			catch
			{
				MessageBox.Show("Unable to find list file in the specified LocalizationFolder.");
				return false;
			}
			// The paths are stored once the list file has loaded, before the list box is filled: its
			// selection reads the language file from this folder. Later custom reloads and file edits
			// use the last folder that worked.
			_manageLanguagePath = filePath;
			_customLanguagePath = rootPath;
			DataTable tmpBox = new DataTable();
			DataColumnCollection colCol = tmpBox.Columns;
			DataColumn colColType = new DataColumn("Name");
			colCol.Add(colColType);
			tmpBox.Columns.Add(new DataColumn("Value"));
				
			// Get all language file nodes
			foreach(object obj in doc.DocumentElement.ChildNodes)
			{
				XmlNode node = (XmlNode) obj;
				object[] arrObj = new Object[2];
				// Every child of the list root must have name and culture attributes; the name is
				// shown and the culture is the value.
				arrObj[0] = node.Attributes.GetNamedItem("name").Value;
				arrObj[1] = node.Attributes.GetNamedItem("culture").Value;
				tmpBox.Rows.Add(arrObj);	// add to datatable
			}
			// Populate to listbox
			this._cultureListBox.DataSource = tmpBox;
			this._cultureListBox.DisplayMember = "Name";
			this._cultureListBox.ValueMember = "Value";
			this._cultureListBox.SelectedIndex = 0;
			return true;
		}
		/// <summary>
		/// Creates a new element.
		/// </summary>
		internal XmlNode CreateXmlElement(XmlDocument doc, string name, string text)
		{
			// Elements are created with no namespace.
			XmlNode xmlNode = doc.CreateNode(XmlNodeType.Element, name, "");
			xmlNode.InnerText = text;
			return xmlNode;
		}
		/// <summary>
		/// Adds an attribute to an element.
		/// </summary>
		internal void AddXmlAttribute(XmlDocument doc, XmlNode node, string name, string value)
		{
			XmlAttribute xmlAttribute = doc.CreateAttribute(name);
			xmlAttribute.Value = value;
			node.Attributes.Append(xmlAttribute);
		}
		/// <summary>
		/// Create a new language file from the default language file
		/// </summary>
		private void SaveCultureList(string fileName, string culture, string description)
		{
			// Creates a language file by copying default.xml in the language folder, overwriting
			// any file of the same name. Text is blanked but the element structure is kept, and
			// the root's culture and description attributes must already exist in default.xml.
			string defCulturePath = _customLanguagePath + "\\default.xml";
			string defCulture = _customLanguagePath + "\\" + fileName;
			File.Copy(defCulturePath, defCulture, true);
			
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			// Load default
			doc.Load(defCulture);
			// Clear all texts
			foreach(object obj in doc.DocumentElement.ChildNodes)
			{
				// An element that holds text has that text as a child node, so the text is cleared
				// one level down. Text or empty nodes up to four levels below the root are
				// blanked; deeper content is kept.
				XmlNode node = (XmlNode) obj;
				if(!node.HasChildNodes)
					node.InnerText = "";
				else
				{
					foreach(object obj2 in node.ChildNodes)
					{
						XmlNode node2 = (XmlNode) obj2;
						if(!node2.HasChildNodes)
							node2.InnerText = "";
						else
						{
							foreach(object obj3 in node2.ChildNodes)
							{
								XmlNode node3 = (XmlNode) obj3;
								if(!node3.HasChildNodes)
									node3.InnerText = "";
								else
								{
									foreach(object obj4 in node3.ChildNodes)
									{
										XmlNode node4 = (XmlNode) obj4;
										if(!node4.HasChildNodes)
											node4.InnerText = "";
									}
								}
							}
						}
					}
				}
			}
			doc.DocumentElement.Attributes.GetNamedItem("culture").Value = culture;
			doc.DocumentElement.Attributes.GetNamedItem("description").Value = description;
			doc.Save(defCulture);
		}
		/// <summary>
		/// Add or remove a language file in the language list
		/// </summary>
		private void SaveCultureList(string action, string name, string culture, string description)
		{
			// With "Add", appends a LanguageFile entry and creates its file; for culture "fr-FR"
			// the file is "wglang_fr-FR.xml". Any other action removes the entry with that file
			// name; only the list is changed, and the language file stays on disk.
			if(action == "Add")
			{
				// Load XML data
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(_manageLanguagePath);
				XmlNode calNode = null;
				// Add language file element
				calNode = this.CreateXmlElement(doc,"LanguageFile","");
				this.AddXmlAttribute(doc,calNode,"name",name);
				this.AddXmlAttribute(doc,calNode,"filename",("wglang_" + culture + ".xml"));
				this.AddXmlAttribute(doc,calNode,"culture",culture);
				// Append
				XmlNode newNode = doc.DocumentElement.AppendChild(calNode);
				// The list is saved before the file is created, so the entry is written even if
				// copying default.xml fails.
				doc.Save(_manageLanguagePath);
				// Create a copy of "default.xml" file
				SaveCultureList("wglang_" + culture + ".xml", culture, description);
			}
			else
			{
				// Else remove the language file node
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				// Load the whole file
				doc.Load(_manageLanguagePath);
				XmlNode removeNode = doc.DocumentElement.SelectSingleNode("LanguageFile[@filename='wglang_" + culture + ".xml']");
				doc.DocumentElement.RemoveChild(removeNode);
				doc.Save(_manageLanguagePath);
			}
		}
		/// <summary>
		/// Closes the add panel without adding anything.
		/// </summary>
		private void _addCultureButton_Click(object sender, System.EventArgs e)
		{
			this._addCultureGroupBox.Visible = false;
		}
		private void _newCultureButton_Click(object sender, System.EventArgs e)
		{
			// The current selection is kept, so it can be selected again after the list reloads.
			string type = this._cultureListBox.SelectedValue.ToString();
			string action;
			string info;
			this._addCultureGroupBox.Visible = false;
			// IsValidCulture is true when the culture is already listed, so only unlisted cultures
			// are added; the entry's name is the culture's display name.
			if(IsValidCulture(this._cultureComboBox.SelectedValue.ToString()) == false)
			{
				action = "Add";
				info = GetData(_cultureComboBox.SelectedItem);
				SaveCultureList(action,info,this._cultureComboBox.SelectedValue.ToString(),this._displayNameTextBox.Text);
				LoadCultureRadioButton(null,true);		// Reload culture list
				this._cultureListBox.SelectedValue = type;
			}
			else
				MessageBox.Show("Language file for specified culture already exist!");
		}
		private string GetData(object obj)
		{
			DataRowView tmpRow = (DataRowView) obj;
			// DataRow lookups by name fall back to a case-insensitive match, so "name" finds the
			// "Name" column.
			return tmpRow["name"].ToString();
		}
		private bool IsValidCulture(string culture)
		{
			// Returns true when any list row's value equals the culture, that is, when a file for
			// it is already listed.
			DataTable dTmpTable = (DataTable)this._cultureListBox.DataSource;
			foreach(DataRow row in dTmpTable.Rows)
			{
				if(row["value"].ToString() == culture)
				{
					return true;
				}
			}
			return false;
		}

		private void toolBarAddAdd_Click(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons are told apart by their Tag: "Add" opens the add panel, and anything else
			// deletes the selected language entry.
			bool isAdd = (e.Button.Tag.ToString() == "Add");
			if (isAdd)
			{
				this._addCultureGroupBox.Visible = true;
				this._cultureComboBox.Focus();
				return;
			}
			// The first entry is the default file and is never deleted.
			if(this._cultureListBox.SelectedIndex == 0)
			{
				MessageBox.Show("Default language file can't be deleted.");
				return;
			}
			if(MessageBox.Show("Are you sure want to delete this language file?","Confirmation",MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				SaveCultureList("Remove",null,this._cultureListBox.SelectedValue.ToString(),null);
				// Reload List node
				this.LoadCultureRadioButton(null,true);
			}
		}
		private void _customComboBox_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// While the combo is being bound, SelectedValue can be a DataRowView rather than the
			// culture name, so only string values are stored.
			if(this._customComboBox.SelectedValue is string)
			{
				this._workingWebGrid.LayoutSettings.TextSettings.UseLanguage = this._customComboBox.SelectedValue.ToString();
			}
		}
		private void _cultureListBox_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if(this._cultureListBox.SelectedValue is string)
			{
				// The "Default" entry opens Default.xml; any other entry opens its wglang_ file
				// named after the culture.
				string nodeName = GetData(this._cultureListBox.SelectedItem);
				if(nodeName != "Default")
					nodeName = "wglang_" + this._cultureListBox.SelectedValue.ToString();
				// Pending edits are offered for saving before _diskPath moves to the newly
				// selected file.
				ConfirmSaveChanges();
				ReadNode(nodeName + ".xml");
			}
		}
		/// <summary>
		/// Loads a language file and lists its sections: each top-level element with children, and
		/// under it each child element that has more than one child node. _diskPath changes only
		/// after the file has loaded.
		/// </summary>
		private void ReadNode(string page)
		{
			// Instantiate an XML Document & load XML data
			XmlDocument doc = new System.Xml.XmlDocument();
			doc.XmlResolver = null;
			string filePath = _customLanguagePath + "\\" + page;
			doc.Load(filePath);
			
			this._currentDataFileTreeView.Nodes.Clear();
			this._languageDataGrid.DataSource = null;

			foreach (System.Xml.XmlNode mainNode in doc.DocumentElement.ChildNodes)
			{
				if(!mainNode.HasChildNodes || mainNode.NodeType != XmlNodeType.Element)
					continue;
				// Get parent structure
				this._currentDataFileTreeView.Nodes.Add(mainNode.Name);
				foreach (System.Xml.XmlNode subNode in mainNode.ChildNodes)
				{
					// Populate child nodes that hold several items
					if (!subNode.HasChildNodes || mainNode.NodeType != XmlNodeType.Element)
						continue;
					// Only children with more than one child node are listed, so a plain text item
					// stays out of the tree.
					if(subNode.ChildNodes.Count > 1)
					{
						TreeNodeCollection tmpCol = this._currentDataFileTreeView.Nodes[this._currentDataFileTreeView.Nodes.Count - 1].Nodes;	//Add to last main node
						tmpCol.Add(subNode.Name);
					}
				}
			}
			_diskPath = _customLanguagePath + "\\" + page;
		}
		/// <summary>
		/// Ask to save pending language text changes
		/// </summary>
		private void ConfirmSaveChanges()
		{
			// The flag comes from the RowChanged handler. Answering No drops the pending edits by
			// clearing the flag; the grid is refilled when the next section is shown.
			if(this._languageDataGrid.Tag != null)
			{
				if(this._languageDataGrid.Tag.ToString() == "Dirty")
				{
					string prompt = "Save changes?";
					string caption = "Confirmation";
					MessageBoxButtons button = MessageBoxButtons.YesNo;
					if(MessageBox.Show(prompt, caption, button) == DialogResult.Yes)
					{
						this.SaveChangesToFile();
						return;
					}
					this.ClearSaveTool();
				}
			}
		}
		/// <summary>
		/// Save changes into XML language file
		/// </summary>
		private void SaveChangesToFile()
		{
			// Writes every row of the grid back under the element found through the selected
			// section's path. Items missing from the file are created, which covers rows added in
			// custom sections. The grid's data source must be the DataView set by
			// PopulateTextDataGrid.
			DataView selectedDataset = (DataView) this._languageDataGrid.DataSource;
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(_diskPath);
			XmlNode selectedNode = doc.SelectSingleNode("//" + _currentDataFileTreeView.SelectedNode.FullPath);
			foreach(DataRowView view in selectedDataset)
			{
				XmlNode child = selectedNode.SelectSingleNode(view["LocalizationItem"].ToString());
				if(child == null)
				{
					child = this.CreateXmlElement(doc, view["LocalizationItem"].ToString(), view["LocalizationText"].ToString());
					selectedNode.AppendChild(child);
				}
				else
					child.InnerText = view["LocalizationText"].ToString();
			}
			// After saving, the save toolbar is disabled and the dirty flag cleared.
			doc.Save(_diskPath);
			this._toolBarLanguageSave.Enabled = false;
			this._languageDataGrid.Tag = null;
		}

		/// <summary>
		/// Clear buttons
		/// </summary>
		private void ClearSaveTool()
		{
			// Clears the dirty flag without saving.
			this._toolBarLanguageSave.Enabled = false;
			this._languageDataGrid.Tag = null;
		}
		private void KeyDown__languageDataGrid(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		#endregion
		private void _manageLanguagePanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
            
		}
		/// <summary>
		/// "Save" writes the edits; the other button reloads the section from the file, throwing
		/// away the edits, and then clears the flag. The reload handler does not read its
		/// arguments, so null is passed.
		/// </summary>
		private void toolBarSaveCancel_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button.Tag.ToString() == "Save")
			{
				SaveChangesToFile();
				return;
			}
			treeView1_AfterSelect(this, null);
			ClearSaveTool();
		}
		/// <summary>
		/// Despite its parameter name, it takes an XPath such as "//Pager/Labels" into the open
		/// language file, and shows one row per child node, holding the node's name and text.
		/// </summary>
		private void PopulateTextDataGrid(string culture)
		{
			XmlDocument xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(_diskPath);
			XmlNodeList nl = xml.SelectSingleNode(culture).ChildNodes;
			DataTable tmpTable = new DataTable();
			
			// Create columns and add them to the DataTable. 
			tmpTable.Columns.Add(new DataColumn("LocalizationItem"));
			DataColumnCollection coll = tmpTable.Columns;
			DataColumn col = new DataColumn("LocalizationText");
			coll.Add(col);
			
			// Create new DataRow objects and add to the DataTable.
			foreach(System.Xml.XmlNode childNode in nl)
			{
				object[] objArray = new Object[2];
				objArray[0] = childNode.Name;
				objArray[1] = childNode.InnerText;
				DataRowCollection rows = tmpTable.Rows;
				rows.Add(objArray);
			}

			// The handlers are attached after the rows are added, so filling the table does not
			// mark it dirty.
			tmpTable.RowChanged +=new DataRowChangeEventHandler(_datatableTest_RowChanged);
			tmpTable.RowChanging +=new DataRowChangeEventHandler(_datatableTest_RowChanging);
			this._languageDataGrid.DataSource = tmpTable.DefaultView;
			DataGridTableStyle tableStyle = new DataGridTableStyle();
			DataGridTextBoxColumn tbcLocalizationItem = new DataGridTextBoxColumn();
			tbcLocalizationItem.MappingName = "LocalizationItem";
			tbcLocalizationItem.Width = 110;
			tbcLocalizationItem.HeaderText = "Localization Item";

			// Only sections whose path contains "Custom" allow adding or deleting rows and
			// renaming items; elsewhere only the text column can be edited.
			if(culture.IndexOf("Custom") == -1)
			{
				tmpTable.DefaultView.AllowDelete = false;
				tmpTable.DefaultView.AllowNew = false;
				tbcLocalizationItem.ReadOnly = true;
			}

			DataGridTextBoxColumn tbcLocalizationText = new DataGridTextBoxColumn();
			tbcLocalizationText.MappingName = "LocalizationText";
			tbcLocalizationText.Width = 250;
			tbcLocalizationText.HeaderText = "Localization Text";

			tableStyle.GridColumnStyles.Add(tbcLocalizationItem);
			int index = tableStyle.GridColumnStyles.Add(tbcLocalizationText);
			this._languageDataGrid.TableStyles.Add(tableStyle);
		}
		/// <summary>
		/// Load the texts of the selected language node
		/// </summary>
		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Works on the language file tree, which ReadNode builds two levels deep, so a
			// section's path is at most parent/child, such as "Pager/Labels".
			string temp = "";
			// Populate data into data grid
			if(this._currentDataFileTreeView.SelectedNode.Parent != null)
			{
				temp = this._currentDataFileTreeView.SelectedNode.Parent.Text + "/" + this._currentDataFileTreeView.SelectedNode.Text;
			}
			else
			{
				temp = this._currentDataFileTreeView.SelectedNode.Text;
			}
			// Only nodes with no children show texts; selecting a section that has children clears
			// the grid.
			if(this._currentDataFileTreeView.SelectedNode.Nodes.Count == 0)
			{
				PopulateTextDataGrid("//" + temp);
			}
			else
			{
				this._languageDataGrid.DataSource = null;
			}
		}
		/// <summary>
		/// Mark language texts as changed
		/// </summary>
		private void _datatableTest_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
		{
			// Any row change marks the texts dirty and enables saving.
			this._languageDataGrid.Tag = "Dirty";
			this._toolBarLanguageSave.Enabled = true;
		}
		/// <summary>
		/// Ask the user to save pending changes before another node is selected
		/// </summary>
		private void treeView1_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// Offers to save before the selection moves; it never cancels the change of selection.
			ConfirmSaveChanges();
		}
		private void _datatableTest_RowChanging(object sender, System.Data.DataRowChangeEventArgs e)
		{

		}
	}
}
