/*
 * Edits localization XML files in three panes: languages listed in list.xml, the sections of the
 * chosen file, and a grid of the texts in the chosen section. Each selection reloads from disk,
 * moving left to right. A language selection fills the section tree. A leaf section selection
 * fills the grid. Grid edits set a dirty tag, and AskForSave runs before either tree changes
 * selection, so pending edits are written to the file and section they came from. Adding a
 * language appends to list.xml and clones default.xml with blanked texts; removing drops only the
 * list entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using Nevron.UI.WinForm.Controls;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>
	/// Host code is expected to set _resolvedPath and then call OnLoad; the other methods run from
	/// the control's own tree selection and command click handlers.
	/// </summary>
	public class ManageLanguageFile : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;

		public ManageLanguageFile()
		{
			InitializeComponent();
		}

		#region "Fields"
		internal WebGrid _control;
		#endregion

		/// <summary>
		/// Folder holding list.xml, default.xml and the wglang_ files; when null or empty,
		/// LoadLanguageList shows an error instead of loading.
		/// </summary>
		internal string _resolvedPath;
		/// <summary>
		/// Full path of list.xml, derived in OnLoad; Add and Remove rewrite this same file.
		/// </summary>
		private string _resolvedList;
		/// <summary>
		/// Language file whose sections are shown; LoadTextSettingItems and SaveChanges re-read it
		/// from disk.
		/// </summary>
		private string _resolvedFile;

		internal bool _languageListRequiresReload;

		private bool _loaded;
		internal void OnLoad()
		{
			// A reload request overrides the loaded guard so the list is rebuilt from list.xml.
			if (this._languageListRequiresReload)
			{
				this._loaded = false;
			}

			if (this._loaded)
				return;

			// list.xml is the index of language files; each entry supplies a display name and
			// culture.
			if (!String.IsNullOrEmpty(_resolvedPath))
				_resolvedList = System.IO.Path.Combine(_resolvedPath, "list.xml");
			// Clearing both trees and hiding the grid keeps nothing from an earlier folder on
			// screen.
			this._languageFilesList.Nodes.Clear();
			this._textSettingsTree.Nodes.Clear();
			this._languageGrid.Visible = false;
			this.LoadLanguageList();
			// These flags are set even when LoadLanguageList fails, so a later OnLoad retries only
			// if a reload is requested.
			this._languageListRequiresReload = false;
			this._loaded = true;
		}

		#region "Helper Methods"

		/// <summary>
		/// Returns false after an error box; callers in this class ignore the result.
		/// </summary>
		private bool LoadLanguageList()
		{
			if (String.IsNullOrEmpty(this._resolvedPath))
			{
				MessageBox.Show("Unable to load language list. Specified LocalizationFolder is not valid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;				
			}

			XmlDocument doc = new XmlDocument();
			try
			{
				// A missing file and malformed XML produce the same message.
				doc.Load(_resolvedList);
			}
			catch
			{
				MessageBox.Show("Unable to find list file (list.xml) in the specified LocalizationFolder.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			DataTable dt = new DataTable();
			dt.Columns.Add(new DataColumn("Name"));
			dt.Columns.Add(new DataColumn("Value"));
			foreach (XmlNode langNode in doc.DocumentElement.ChildNodes)
			{
				// Every child of the list root must carry both "name" and "culture" attributes, or
				// this line throws.
				dt.Rows.Add(langNode.Attributes.GetNamedItem("name").Value, langNode.Attributes.GetNamedItem("culture").Value);
			}
			_languageFilesList.Nodes.Clear();
			foreach (DataRow dr in dt.Rows)
			{
				// The Tag holds the culture, which later builds the file name and the removal
				// XPath. Example: name "German", culture "de-DE" shows "German" and opens
				// wglang_de-DE.xml.
				TreeNode tn = new TreeNode(dr["Name"].ToString());
				tn.Tag = dr["Value"];
				_languageFilesList.Nodes.Add(tn);
			}
			return true;
		}

		/// <summary>
		/// Load exceptions are not caught here. The tree has at most two levels: root children,
		/// then their children that have more than one child node.
		/// </summary>
		private void LoadLanguageFile(string fileName)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(System.IO.Path.Combine(_resolvedPath, fileName));
			_textSettingsTree.Nodes.Clear();
			_languageGrid.DataSource = null;

			foreach (XmlNode xmlNode in doc.DocumentElement.ChildNodes)
			{
				// Only element sections are listed; text and other non-element nodes directly
				// under the root are skipped.
				if (xmlNode.HasChildNodes && xmlNode.NodeType == XmlNodeType.Element) // not text
				{
					_textSettingsTree.Nodes.Add(xmlNode.Name);
					foreach (XmlNode childNode in xmlNode.ChildNodes)
					{
						// A child shows as a subsection only when it has more than one child node,
						// so a child holding just one text node is treated as a text item and
						// listed in the grid instead.
						if (childNode.HasChildNodes && xmlNode.NodeType == XmlNodeType.Element && childNode.ChildNodes.Count > 1)
							_textSettingsTree.Nodes[_textSettingsTree.Nodes.Count - 1].Nodes.Add(childNode.Name);
					}
				}
			}
			// Assigned after the parse, so it still names the previous file if Load throws.
			_resolvedFile = System.IO.Path.Combine(_resolvedPath, fileName);
		}

		private void AskForSave()
		{
			// The grid Tag doubles as the dirty flag: "Dirty" after any row change, null after
			// save or discard.
			if (_languageGrid.Tag != null)
				if (_languageGrid.Tag.ToString() == "Dirty")
				{
					if (MessageBox.Show("Save changes?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						SaveChanges();
					else
						DiscardChanges();
				}
		}

		/// <summary>
		/// Reloads _resolvedFile, finds the selected section's element, applies the rows, and
		/// writes back. Renaming "Ok" to "Confirm" removes &lt;Ok&gt; in the first pass; the second
		/// pass finds no &lt;Confirm&gt; and appends one with the row's text.
		/// </summary>
		private void SaveChanges()
		{
			DataView dViewSubText = (DataView)_languageGrid.DataSource;
			XmlDocument xmlSettings = new XmlDocument();
			xmlSettings.Load(_resolvedFile);
			// The XPath is built from the selected tree node's FullPath with its separators turned
			// into "/", and the grid must still belong to that node; AskForSave runs
			// before selection changes for this reason.
			XmlNode xmlRoot = xmlSettings.SelectSingleNode("//" + _textSettingsTree.SelectedNode.FullPath.Replace(_textSettingsTree.PathSeparator, "/"));
			// deleted or renamed items drop the element stored under their original name
			foreach (DataRow dr in dViewSubText.Table.Rows)
			{
				if (dr.RowState == DataRowState.Deleted || (dr.RowState == DataRowState.Modified && dr["LocalizationItem", DataRowVersion.Original].ToString() != dr["LocalizationItem"].ToString()))
				{
					XmlNode oldNode = xmlRoot.SelectSingleNode(dr["LocalizationItem", DataRowVersion.Original].ToString());
					if (oldNode != null)
						xmlRoot.RemoveChild(oldNode);
				}
			}
			// The default view holds current rows only, so deleted rows are skipped. Item names
			// serve as relative XPath and as element names, so they need to be valid XML names.
			foreach (DataRowView drv in dViewSubText)
			{
				// if exist set value
				XmlNode xnode = xmlRoot.SelectSingleNode(drv["LocalizationItem"].ToString());
				if (xnode != null)
					xnode.InnerText = drv["LocalizationText"].ToString();
				// if not exist, create
				else
				{
					// Rows added in the grid have no matching element yet, so they are appended
					// under the section with the item name as the tag name.
					XmlNode newNode = CreateNode(xmlSettings, drv["LocalizationItem"].ToString(), drv["LocalizationText"].ToString());
					xmlRoot.AppendChild(newNode);
				}
			}

			try
			{
				xmlSettings.Save(_resolvedFile);
			}
			catch (AccessViolationException ave)
			{
				ave = null;
				MessageBox.Show("Access is denied while accessing language file.\nEnsure the language file is writable", "Access Denied", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				MessageBox.Show("An exception has occurred while attempting to save the language file.\nError:" + ex.ToString(), "Exception occurred", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			// Current values become the originals for the next save; AcceptChanges also raises
			// RowChanged with a Commit action, so the flag and buttons are reset after it.
			dViewSubText.Table.AcceptChanges();
			_saveCommand.Enabled = false;
			_discardCommand.Enabled = false;
			// The flag is cleared even when saving fails and an error was shown, so the failed
			// edits are not offered for saving again.
			_languageGrid.Tag = null;
		}

		private void DiscardChanges()
		{
			_saveCommand.Enabled = false;
			_discardCommand.Enabled = false;
			// Discard only clears the flag and buttons; the edited rows stay in the grid until
			// another node is selected and the file is reloaded.
			_languageGrid.Tag = null;
		}

		/// <summary>
		/// Creates an element in no namespace; used for new items and, with empty text, for
		/// list.xml entries.
		/// </summary>
		private XmlNode CreateNode(XmlDocument x, string tagName, string sValue)
		{
			XmlNode el = x.CreateNode(System.Xml.XmlNodeType.Element, tagName, "");
			el.InnerText = sValue;
			return el;
		}

		private void AddAttribute(XmlDocument x, XmlNode el, string attrName, string attrValue)
		{
			XmlAttribute attr = x.CreateAttribute(attrName);
			attr.Value = attrValue;
			el.Attributes.Append(attr);
		}
		#endregion

		/// <summary>
		/// pathName is an XPath such as "//Grid/Buttons", and its first match in document order
		/// supplies the rows. Each child becomes a row of name and InnerText, so
		/// &lt;Ok&gt;OK&lt;/Ok&gt; becomes ("Ok", "OK").
		/// </summary>
		private void LoadTextSettingItems(string pathName)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(_resolvedFile);
			XmlNodeList xmlNodes = doc.SelectSingleNode(pathName).ChildNodes;
			DataTable dt = new DataTable();
			dt.Columns.Add(new DataColumn("LocalizationItem"));
			dt.Columns.Add(new DataColumn("LocalizationText"));
			foreach (XmlNode xnode in xmlNodes)
				dt.Rows.Add(xnode.Name, xnode.InnerText);
			// Loaded rows become Unchanged, so SaveChanges sees only user edits as Modified or
			// Deleted.
			dt.AcceptChanges();

			// Handlers are attached after the rows are filled, so loading does not mark the grid
			// dirty; only user edits raise RowChanged and set the "Dirty" tag.
			dt.RowChanged += new DataRowChangeEventHandler(Data_RowChanged);
			dt.RowChanging += new DataRowChangeEventHandler(Data_RowChanging);
			_languageGrid.DataSource = dt.DefaultView;
			// Any path containing "Custom" lets the user add, delete and rename items; elsewhere
			// the item names are fixed and only their texts can be edited.
			if (pathName.Contains("Custom"))
			{
				_languageGrid.AllowUserToAddRows = true;
				_languageGrid.AllowUserToDeleteRows = true;
				// Column 0 is the item column because the generated columns follow the table's
				// column order.
				_languageGrid.Columns[0].ReadOnly = false;
			}
			else
			{
				_languageGrid.AllowUserToAddRows = false;
				_languageGrid.AllowUserToDeleteRows = false;
				_languageGrid.Columns[0].ReadOnly = true;
			}
			_languageGrid.Columns[0].HeaderText = "Item";
			_languageGrid.Columns[1].HeaderText = "Text";

			_languageGrid.Columns[0].Width = 110;
			_languageGrid.Columns[1].Width = 250;
		}

		private void LanguageFilesList_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (_languageFilesList.SelectedNode != null)
			{
				// The display text decides: "Default" opens default.xml, while a node tagged
				// "fr-FR" opens wglang_fr-FR.xml.
				string fileName = _languageFilesList.SelectedNode.Text;
				if (fileName != "Default")
					fileName = "wglang_" + _languageFilesList.SelectedNode.Tag.ToString();
				else
					fileName = "default";
				// At this point SaveChanges would still target the old _resolvedFile and its
				// selected section, so the prompt must come before LoadLanguageFile.
				_removeCommand.Enabled = true;

				// Pending edits are resolved before the text tree is rebuilt for the new file.
				AskForSave();
				//fill the textsettingstree 
				LoadLanguageFile(fileName + ".xml");
			}
			else
			{
				_removeCommand.Enabled = false;
			}
		}

		/// <summary>
		/// Top node "Grid" gives "//Grid", and child "Buttons" under it gives "//Grid/Buttons";
		/// "//" matches at any depth.
		/// </summary>
		private void TextSettingsTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			string rootPath = string.Empty;
			if (_textSettingsTree.SelectedNode.Parent == null)
				rootPath = _textSettingsTree.SelectedNode.Text;
			else
				rootPath = _textSettingsTree.SelectedNode.Parent.Text + "/" + _textSettingsTree.SelectedNode.Text;
			// Only leaf nodes hold editable texts; selecting a section that has subsections clears
			// the grid rather than listing the subsection elements as items.
			if (_textSettingsTree.SelectedNode.Nodes.Count == 0)
				LoadTextSettingItems("//" + rootPath);
			else
				_languageGrid.DataSource = null;
			if (!_languageGrid.Visible)
				_languageGrid.Visible = true;

		}

		/// <summary>
		/// Runs while the old node is still selected, so SaveChanges builds its XPath from the
		/// section the rows came from.
		/// </summary>
		private void TextSettingsTree_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			AskForSave();
		}

		/// <summary>
		/// Matches node Tags, the cultures read from list.xml.
		/// </summary>
		private bool IsLanguageFileExist(string culture)
		{
			foreach (TreeNode node in _languageFilesList.Nodes)
				if (node.Tag != null && node.Tag.ToString() == culture)
					return true;
			return false;
		}

		/// <summary>
		/// The copy overwrites any existing file with this name.
		/// </summary>
		private void CreateNewLanguageFile(string fileName, string culture, string desc)
		{
			string defaultPath = System.IO.Path.Combine(_resolvedPath, "default.xml");
			string culturePath = System.IO.Path.Combine(_resolvedPath, fileName);
			//copy the default to a new file
			System.IO.File.Copy(defaultPath, culturePath, true);

			//blank the texts and set culture and desc attr
			XmlDocument doc = new XmlDocument();
			doc.Load(culturePath);


			// Blanks the leaf texts up to four levels deep so the copy keeps the default structure
			// but holds no default wording.
			foreach (XmlNode xnode in doc.DocumentElement.ChildNodes)
			{
				// A text element like <Ok>OK</Ok> has its text node as a child, so blanking
				// happens one level down, on that text node.
				if (!(xnode.HasChildNodes))
					xnode.InnerText = "";
				else
				{
					//section node here
					foreach (XmlNode subNode in xnode.ChildNodes)
					{
						if (!(subNode.HasChildNodes))
							subNode.InnerText = "";
						else
						{
							//sub settings node
							foreach (XmlNode textNode in subNode.ChildNodes)
							{
								if (!(textNode.HasChildNodes))
									textNode.InnerText = "";
								else
									//text setting node
									foreach (XmlNode valueNode in textNode.ChildNodes)
									{
										//value node
										if (!(valueNode.HasChildNodes))
											valueNode.InnerText = "";
									}
							}
						}
					}
				}
			}
			// default.xml must have "culture" and "description" attributes on its root, or this
			// throws.
			doc.DocumentElement.Attributes.GetNamedItem("culture").Value = culture;
			doc.DocumentElement.Attributes.GetNamedItem("description").Value = desc;

			//save the file
			doc.Save(culturePath);
		}

		/// <summary>
		/// Any action other than "Add" removes. Add saves list.xml before the new language file is
		/// created.
		/// </summary>
		private void DoLanguageManagementAction(string action, string name, string culture, string desc)
		{
			if (action == "Add")
			{
				XmlDocument xmlList = new XmlDocument();
				xmlList.Load(_resolvedList);
				XmlNode lang = CreateNode(xmlList, "LanguageFile", "");
				AddAttribute(xmlList, lang, "name", name);
				AddAttribute(xmlList, lang, "filename", "wglang_" + culture + ".xml");
				AddAttribute(xmlList, lang, "culture", culture);
				xmlList.DocumentElement.AppendChild(lang);
				xmlList.Save(_resolvedList);

				//create new language file based on default
				CreateNewLanguageFile("wglang_" + culture + ".xml", culture, desc);
			}
			else
			{
				// The entry is matched by its filename attribute, built from the culture the same
				// way the Add branch writes it.
				XmlDocument xmlList = new XmlDocument();
				xmlList.Load(_resolvedList);
				// If no entry matches the filename, SelectSingleNode returns null and RemoveChild
				// throws. The language file itself is left on disk; only its list entry is
				// removed.
				xmlList.DocumentElement.RemoveChild(xmlList.DocumentElement.SelectSingleNode("LanguageFile[@filename='wglang_" + culture + ".xml']"));
				xmlList.Save(_resolvedList);
			}
		}

		/// <summary>
		/// The combo text becomes the display name, SelectedValue the culture, and the description
		/// goes on the new file's root.
		/// </summary>
		private void AddCommand_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
		{
			AddNewLanguage dlg = new AddNewLanguage();

			if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				TreeNode currNode = _languageFilesList.SelectedNode;
				// Duplicate cultures are rejected by matching against the Tags already in the
				// list.
				if (!IsLanguageFileExist(dlg._cultureComboBox.SelectedValue.ToString()))
				{
					DoLanguageManagementAction("Add", dlg._cultureComboBox.Text, dlg._cultureComboBox.SelectedValue.ToString(), dlg._descText.Text);
					LoadLanguageList();
					// The previous selection is restored after the list is rebuilt.
					_languageFilesList.SelectedNode = currNode;
				}
				else
				{
					MessageBox.Show("The language file for specified culture already existed!", "Already existed", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				}
			}
			dlg.Dispose();
		}

		private void RemoveCommand_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
		{
			if (_languageFilesList.SelectedNode == null)
				return;
			// The "Default" entry is protected because its file is the template for new languages.
			if (_languageFilesList.SelectedNode.Text == "Default")
			{
				// Protection rests on the display text, so it covers whichever entry reads
				// "Default".
				MessageBox.Show("Default language file can't be deleted.", "Information", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				return;
			}

			if (MessageBox.Show("Are you sure want to delete this language file?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				DoLanguageManagementAction("Remove", null, _languageFilesList.SelectedNode.Tag.ToString(), null);
				LoadLanguageList();
			}
		}

		private void SaveCommand_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
		{
			SaveChanges();
		}

		private void DiscardCommand_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
		{
			DiscardChanges();
		}

		/// <summary>
		/// Attached per table in LoadTextSettingItems; sets the tag AskForSave checks.
		/// </summary>
		private void Data_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			_languageGrid.Tag = "Dirty";
			_saveCommand.Enabled = true;
			_discardCommand.Enabled = true;
		}

		private void Data_RowChanging(object sender, DataRowChangeEventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Docks the language and section groups left with content filling the rest, and wires the
		/// handlers that drive the class; the grid starts hidden, and remove, save and discard
		/// start disabled.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageLanguageFile));
			this._languageFilesGroup = new Nevron.UI.WinForm.Controls.NGroupBoxEx();
			this._languageFilesList = new Nevron.UI.WinForm.Controls.NTreeView();
			this._sep = new System.Windows.Forms.Label();
			this._actionToolBar = new Nevron.UI.WinForm.Controls.NToolbar();
			this._addCommand = new Nevron.UI.WinForm.Controls.NCommand();
			this._removeCommand = new Nevron.UI.WinForm.Controls.NCommand();
			this._textSettingsGroup = new Nevron.UI.WinForm.Controls.NGroupBoxEx();
			this._textSettingsTree = new Nevron.UI.WinForm.Controls.NTreeView();
			this._contentGroup = new Nevron.UI.WinForm.Controls.NGroupBoxEx();
			this._contentCommands = new Nevron.UI.WinForm.Controls.NToolbar();
			this._saveCommand = new Nevron.UI.WinForm.Controls.NCommand();
			this._discardCommand = new Nevron.UI.WinForm.Controls.NCommand();
			this._languageGrid = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this._languageFilesGroup)).BeginInit();
			this._languageFilesGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._textSettingsGroup)).BeginInit();
			this._textSettingsGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._contentGroup)).BeginInit();
			this._contentGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._languageGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// _languageFilesGroup
			// 
			this._languageFilesGroup.BackColor = System.Drawing.Color.Transparent;
			this._languageFilesGroup.Controls.Add(this._languageFilesList);
			this._languageFilesGroup.Controls.Add(this._sep);
			this._languageFilesGroup.Controls.Add(this._actionToolBar);
			this._languageFilesGroup.Dock = System.Windows.Forms.DockStyle.Left;
			this._languageFilesGroup.FillInfo.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._languageFilesGroup.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Transparent;
			this._languageFilesGroup.HeaderFillInfo.Gradient1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._languageFilesGroup.HeaderFillInfo.Gradient2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(232)))), ((int)(((byte)(240)))));
			this._languageFilesGroup.HeaderFillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.Vertical;
			this._languageFilesGroup.HeaderItem.MinimumTextSize = new System.Drawing.Size(85, 0);
			this._languageFilesGroup.HeaderItem.Padding.Bottom = 4;
			this._languageFilesGroup.HeaderItem.Padding.Left = 8;
			this._languageFilesGroup.HeaderItem.Padding.Right = 6;
			this._languageFilesGroup.HeaderItem.Padding.Top = 4;
			this._languageFilesGroup.HeaderItem.Size = new System.Drawing.Size(102, 22);
			this._languageFilesGroup.HeaderItem.Text = "Language Files";
			this._languageFilesGroup.HeaderShadowInfo.OffsetX = 3;
			this._languageFilesGroup.HeaderShadowInfo.OffsetY = 3;
			this._languageFilesGroup.HeaderStrokeInfo.Color = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(193)))), ((int)(((byte)(216)))));
			this._languageFilesGroup.HeaderStrokeInfo.Rounding = 2;
			this._languageFilesGroup.Location = new System.Drawing.Point(0, 0);
			this._languageFilesGroup.Name = "_languageFilesGroup";
			this._languageFilesGroup.PaletteInheritance = Nevron.UI.WinForm.Controls.PaletteInheritance.Parent;
			this._languageFilesGroup.Size = new System.Drawing.Size(201, 394);
			this._languageFilesGroup.StrokeInfo.Color = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(193)))), ((int)(((byte)(216)))));
			this._languageFilesGroup.StrokeInfo.Rounding = 4;
			this._languageFilesGroup.TabIndex = 5;
			this._languageFilesGroup.Text = "nGroupBoxEx1";
			// 
			// _languageFilesList
			// 
			this._languageFilesList.Border.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
			this._languageFilesList.Border.Style = Nevron.UI.WinForm.Controls.BorderStyle3D.Flat;
			this._languageFilesList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._languageFilesList.Dock = System.Windows.Forms.DockStyle.Fill;
			this._languageFilesList.FullRowSelect = true;
			this._languageFilesList.HideSelection = false;
			this._languageFilesList.ItemHeight = 20;
			this._languageFilesList.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
			this._languageFilesList.Location = new System.Drawing.Point(3, 59);
			this._languageFilesList.Name = "_languageFilesList";
			this._languageFilesList.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this._languageFilesList.PaletteInheritance = Nevron.UI.WinForm.Controls.PaletteInheritance.Parent;
			this._languageFilesList.ShowRootLines = false;
			this._languageFilesList.Size = new System.Drawing.Size(190, 327);
			this._languageFilesList.TabIndex = 10;
			this._languageFilesList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.LanguageFilesList_AfterSelect);
			// 
			// _sep
			// 
			this._sep.BackColor = System.Drawing.Color.LightGray;
			this._sep.Dock = System.Windows.Forms.DockStyle.Top;
			this._sep.Location = new System.Drawing.Point(3, 58);
			this._sep.Name = "_sep";
			this._sep.Size = new System.Drawing.Size(190, 1);
			this._sep.TabIndex = 9;
			// 
			// _actionToolBar
			// 
			this._actionToolBar.BackgroundType = Nevron.UI.WinForm.Controls.BackgroundType.Transparent;
			this._actionToolBar.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {
            this._addCommand,
            this._removeCommand});
			this._actionToolBar.Dock = System.Windows.Forms.DockStyle.Top;
			this._actionToolBar.HasGripper = false;
			this._actionToolBar.Location = new System.Drawing.Point(3, 30);
			this._actionToolBar.Name = "_actionToolBar";
			this._actionToolBar.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this._actionToolBar.PaletteInheritance = Nevron.UI.WinForm.Controls.PaletteInheritance.Parent;
			this._actionToolBar.Size = new System.Drawing.Size(126, 28);
			this._actionToolBar.Text = "nToolbar1";
			// 
			// _addCommand
			// 
			this._addCommand.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
			this._addCommand.Properties.Style = Nevron.UI.WinForm.Controls.CommandStyle.Content;
			this._addCommand.Properties.Text = "Add";
			this._addCommand.Properties.TooltipText = "Add a new language file to the list.";
			this._addCommand.Click += new Nevron.UI.WinForm.Controls.CommandEventHandler(this.AddCommand_Click);
			// 
			// _removeCommand
			// 
			this._removeCommand.Enabled = false;
			this._removeCommand.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
			this._removeCommand.Properties.Style = Nevron.UI.WinForm.Controls.CommandStyle.Content;
			this._removeCommand.Properties.Text = "Remove";
			this._removeCommand.Properties.TooltipText = "Remove the selected language from the list.";
			this._removeCommand.Click += new Nevron.UI.WinForm.Controls.CommandEventHandler(this.RemoveCommand_Click);
			// 
			// _textSettingsGroup
			// 
			this._textSettingsGroup.BackColor = System.Drawing.Color.Transparent;
			this._textSettingsGroup.Controls.Add(this._textSettingsTree);
			this._textSettingsGroup.Dock = System.Windows.Forms.DockStyle.Left;
			this._textSettingsGroup.FillInfo.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._textSettingsGroup.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Transparent;
			this._textSettingsGroup.HeaderFillInfo.Gradient1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._textSettingsGroup.HeaderFillInfo.Gradient2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(232)))), ((int)(((byte)(240)))));
			this._textSettingsGroup.HeaderFillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.Vertical;
			this._textSettingsGroup.HeaderItem.MinimumTextSize = new System.Drawing.Size(93, 0);
			this._textSettingsGroup.HeaderItem.Padding.Bottom = 4;
			this._textSettingsGroup.HeaderItem.Padding.Left = 8;
			this._textSettingsGroup.HeaderItem.Padding.Right = 6;
			this._textSettingsGroup.HeaderItem.Padding.Top = 4;
			this._textSettingsGroup.HeaderItem.Size = new System.Drawing.Size(110, 22);
			this._textSettingsGroup.HeaderItem.Text = "TextSetting Items";
			this._textSettingsGroup.HeaderShadowInfo.OffsetX = 3;
			this._textSettingsGroup.HeaderShadowInfo.OffsetY = 3;
			this._textSettingsGroup.HeaderStrokeInfo.Color = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(193)))), ((int)(((byte)(216)))));
			this._textSettingsGroup.HeaderStrokeInfo.Rounding = 2;
			this._textSettingsGroup.Location = new System.Drawing.Point(201, 0);
			this._textSettingsGroup.Name = "_textSettingsGroup";
			this._textSettingsGroup.PaletteInheritance = Nevron.UI.WinForm.Controls.PaletteInheritance.Parent;
			this._textSettingsGroup.Size = new System.Drawing.Size(201, 394);
			this._textSettingsGroup.StrokeInfo.Color = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(193)))), ((int)(((byte)(216)))));
			this._textSettingsGroup.StrokeInfo.Rounding = 4;
			this._textSettingsGroup.TabIndex = 5;
			this._textSettingsGroup.Text = "nGroupBoxEx1";
			// 
			// _textSettingsTree
			// 
			this._textSettingsTree.Border.Style = Nevron.UI.WinForm.Controls.BorderStyle3D.Flat;
			this._textSettingsTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._textSettingsTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this._textSettingsTree.FullRowSelect = true;
			this._textSettingsTree.HideSelection = false;
			this._textSettingsTree.ItemHeight = 20;
			this._textSettingsTree.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
			this._textSettingsTree.Location = new System.Drawing.Point(3, 30);
			this._textSettingsTree.Name = "_textSettingsTree";
			this._textSettingsTree.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this._textSettingsTree.PaletteInheritance = Nevron.UI.WinForm.Controls.PaletteInheritance.Parent;
			this._textSettingsTree.Size = new System.Drawing.Size(190, 356);
			this._textSettingsTree.TabIndex = 7;
			this._textSettingsTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TextSettingsTree_AfterSelect);
			this._textSettingsTree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TextSettingsTree_BeforeSelect);
			// 
			// _contentGroup
			// 
			this._contentGroup.BackColor = System.Drawing.Color.Transparent;
			this._contentGroup.Controls.Add(this._contentCommands);
			this._contentGroup.Controls.Add(this._languageGrid);
			this._contentGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this._contentGroup.FillInfo.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._contentGroup.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Transparent;
			this._contentGroup.HeaderFillInfo.Gradient1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._contentGroup.HeaderFillInfo.Gradient2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(232)))), ((int)(((byte)(240)))));
			this._contentGroup.HeaderFillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.Vertical;
			this._contentGroup.HeaderItem.Padding.Bottom = 4;
			this._contentGroup.HeaderItem.Padding.Left = 8;
			this._contentGroup.HeaderItem.Padding.Right = 6;
			this._contentGroup.HeaderItem.Padding.Top = 4;
			this._contentGroup.HeaderItem.Size = new System.Drawing.Size(57, 22);
			this._contentGroup.HeaderItem.Text = "Content ";
			this._contentGroup.HeaderShadowInfo.OffsetX = 3;
			this._contentGroup.HeaderShadowInfo.OffsetY = 3;
			this._contentGroup.HeaderStrokeInfo.Color = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(193)))), ((int)(((byte)(216)))));
			this._contentGroup.HeaderStrokeInfo.Rounding = 2;
			this._contentGroup.Location = new System.Drawing.Point(402, 0);
			this._contentGroup.Name = "_contentGroup";
			this._contentGroup.PaletteInheritance = Nevron.UI.WinForm.Controls.PaletteInheritance.Parent;
			this._contentGroup.Size = new System.Drawing.Size(370, 394);
			this._contentGroup.StrokeInfo.Color = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(193)))), ((int)(((byte)(216)))));
			this._contentGroup.StrokeInfo.Rounding = 4;
			this._contentGroup.TabIndex = 5;
			this._contentGroup.Text = "nGroupBoxEx1";
			// 
			// _contentCommands
			// 
			this._contentCommands.BackgroundType = Nevron.UI.WinForm.Controls.BackgroundType.Transparent;
			this._contentCommands.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {
            this._saveCommand,
            this._discardCommand});
			this._contentCommands.Dock = System.Windows.Forms.DockStyle.Top;
			this._contentCommands.HasGripper = false;
			this._contentCommands.Location = new System.Drawing.Point(3, 30);
			this._contentCommands.Name = "_contentCommands";
			this._contentCommands.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this._contentCommands.PaletteInheritance = Nevron.UI.WinForm.Controls.PaletteInheritance.Parent;
			this._contentCommands.Size = new System.Drawing.Size(224, 28);
			this._contentCommands.Text = "nToolbar1";
			// 
			// _saveCommand
			// 
			this._saveCommand.Enabled = false;
			this._saveCommand.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
			this._saveCommand.Properties.Style = Nevron.UI.WinForm.Controls.CommandStyle.Content;
			this._saveCommand.Properties.Text = "Save Changes";
			this._saveCommand.Properties.TooltipText = "";
			this._saveCommand.Click += new Nevron.UI.WinForm.Controls.CommandEventHandler(this.SaveCommand_Click);
			// 
			// _discardCommand
			// 
			this._discardCommand.Enabled = false;
			this._discardCommand.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image3")));
			this._discardCommand.Properties.Style = Nevron.UI.WinForm.Controls.CommandStyle.Content;
			this._discardCommand.Properties.Text = "Discard Changes";
			this._discardCommand.Properties.TooltipText = "";
			this._discardCommand.Click += new Nevron.UI.WinForm.Controls.CommandEventHandler(this.DiscardCommand_Click);
			// 
			// _languageGrid
			// 
			this._languageGrid.AllowUserToResizeRows = false;
			this._languageGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._languageGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._languageGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._languageGrid.Location = new System.Drawing.Point(6, 59);
			this._languageGrid.MultiSelect = false;
			this._languageGrid.Name = "_languageGrid";
			this._languageGrid.RowHeadersVisible = false;
			this._languageGrid.Size = new System.Drawing.Size(353, 324);
			this._languageGrid.TabIndex = 9;
			this._languageGrid.Visible = false;
			// 
			// ManageLanguageFile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._contentGroup);
			this.Controls.Add(this._textSettingsGroup);
			this.Controls.Add(this._languageFilesGroup);
			this.Name = "ManageLanguageFile";
			this.Size = new System.Drawing.Size(772, 394);
			((System.ComponentModel.ISupportInitialize)(this._languageFilesGroup)).EndInit();
			this._languageFilesGroup.ResumeLayout(false);
			this._languageFilesGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._textSettingsGroup)).EndInit();
			this._textSettingsGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._contentGroup)).EndInit();
			this._contentGroup.ResumeLayout(false);
			this._contentGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._languageGrid)).EndInit();
			this.ResumeLayout(false);

		}

		private Nevron.UI.WinForm.Controls.NGroupBoxEx _languageFilesGroup;
		private Nevron.UI.WinForm.Controls.NGroupBoxEx _textSettingsGroup;
		private Nevron.UI.WinForm.Controls.NGroupBoxEx _contentGroup;
		private Nevron.UI.WinForm.Controls.NToolbar _actionToolBar;
		private Nevron.UI.WinForm.Controls.NCommand _addCommand;
		private Nevron.UI.WinForm.Controls.NCommand _removeCommand;
		private Nevron.UI.WinForm.Controls.NTreeView _textSettingsTree;
		private Nevron.UI.WinForm.Controls.NTreeView _languageFilesList;
		private System.Windows.Forms.Label _sep;
		private Nevron.UI.WinForm.Controls.NToolbar _contentCommands;
		private Nevron.UI.WinForm.Controls.NCommand _saveCommand;
		private Nevron.UI.WinForm.Controls.NCommand _discardCommand;
		private System.Windows.Forms.DataGridView _languageGrid;

	}
}
