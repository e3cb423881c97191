using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using NorroRa.WebUI.Editor;
using NorroRa.WebUI.Editor.Classes;
using NorroRa.WebUI.WebGrid;
using NorroRa.WebUI.WebGrid.Editor;
using NorroRa.WebUI.WebGrid.Editor.Dialogs;
using Xunit;

namespace NorroRa.Tests
{
	/// <summary>The WebGrid editor program: Form1 opens WebGridEditor on its grid, a page edits it, OK/Cancel decide.</summary>
	public class WebGridEditorTests
	{
		// Opens the editor from Form1 as the program does, runs act on the open host form, then closes it with result.
		private static DialogResult RunEditor(Form1 form, WebGridDesigner.DialogType page, Action<GlobalDesigner> act, DialogResult result)
		{
			// An exception thrown in Tick would surface inside the editor's modal loop. It is kept
			// here and rethrown once OpenEditor has returned.
			Exception failure = null;
			// OpenEditor blocks in the editor's modal loop; the timer polls from inside that loop
			// until the host form is open.
			Timer timer = new Timer { Interval = 300 };
			timer.Tick += delegate
			{
				GlobalDesigner host = Application.OpenForms.OfType<GlobalDesigner>().FirstOrDefault();
				if (host == null) return;
				// Disposed before act, so act runs once even if the host stays open across further
				// ticks.
				timer.Dispose();
				// DialogResult is set in finally so the modal editor closes even when act throws;
				// otherwise OpenEditor would never return.
				try { act(host); } catch (Exception e) { failure = e; } finally { host.DialogResult = result; }
			};
			timer.Start();
			DialogResult closed = form.OpenEditor(page);
			if (failure != null) throw new Exception("editor job failed", failure);
			return closed;
		}

		private static QuickStart QuickStartOf(GlobalDesigner host)
		{
			// The QuickStart control is the only child of the first content tab page.
			return (QuickStart)host.ContentTab.TabPages[0].Controls[0];
		}

		private static CheckBox FindCheckBox(Control parent, string property)
		{
			foreach (Control child in parent.Controls)
			{
				CheckBox box = child as CheckBox;
				// A check box is matched by the PropertyName of its FeatureItem tag, not by its
				// text. The search is depth-first and stops at the first match.
				if (box != null && box.Tag is FeatureItem && ((FeatureItem)box.Tag).PropertyName == property) return box;
				CheckBox found = FindCheckBox(child, property);
				if (found != null) return found;
			}
			return null;
		}

		[Fact]
		public void OkCopiesAQuickStartChangeToTheGrid_CancelLeavesIt()
		{
			using (Form1 form = new Form1())
			{
				bool before = form._grid.LayoutSettings.EditOnClick;
				WebGridCustomEditor editor = new WebGridCustomEditor();
				editor.Name = "Calendar";
				form._grid.CustomEditors.Add(editor);
				string[] loaded = null;
				Assert.Equal(DialogResult.Cancel, RunEditor(form, WebGridDesigner.DialogType.QuickStart, host =>
				{
					loaded = QuickStartOf(host)._loadedDialogs.Select(d => d.GetType().Name).ToArray();
					CheckBox box = FindCheckBox(host, "EditOnClick");
					box.Checked = !box.Checked;
				}, DialogResult.Cancel));
				// Opening the QuickStart loads only its starting page; the other pages load when
				// they are first shown.
				Assert.Equal(new[] { "PopularSettings" }, loaded);
				Assert.Equal(before, form._grid.LayoutSettings.EditOnClick);

				RunEditor(form, WebGridDesigner.DialogType.QuickStart, host =>
				{
					CheckBox box = FindCheckBox(host, "EditOnClick");
					box.Checked = !box.Checked;
					// The Data Source page: the view Orders, then Retrieve Structure.
					QuickStart quickStart = QuickStartOf(host);
					// A LinkLabel whose Tag names the page, passed as a link click passes it,
					// makes QuickStart load and show that page.
					Helper.ShowDialog(quickStart, new LinkLabel { Tag = "DataSource" }, quickStart.ComponentSite, quickStart.Designer);
					UserControl page = quickStart.GetDialogByName("DataSource");
					Find<ComboBox>(page, c => c.Name == "_viewName").SelectedItem = "Orders";
					Find<Button>(page, b => b.Name == "_retrieveStructureButton").PerformClick();
				}, DialogResult.OK);
				Assert.Equal(!before, form._grid.LayoutSettings.EditOnClick);
				Assert.Equal("Orders", form._grid.RootTable.DataMember);
				// The columns come from the Orders view's structure, in its order.
				Assert.Equal(new[] { "OrderID", "CustomerID", "Amount" }, form._grid.RootTable.Columns.Cast<WebGridColumn>().Select(c => c.DataMember));
				// The custom editors page was never opened: the grid keeps its editors.
				Assert.NotNull(form._grid.CustomEditors.GetNamedItem("Calendar"));
			}
		}

		[Fact]
		public void EveryQuickStartPageOpensAndTheStylePageIsTheInitialOneForStyle()
		{
			using (Form1 form = new Form1())
			{
				string[] loaded = null;
				RunEditor(form, WebGridDesigner.DialogType.Style, host =>
				{
					QuickStart quickStart = QuickStartOf(host);
					// DialogType.Style makes Styles the first page loaded. The other pages are
					// then added in the order they are shown.
					Assert.Equal("Styles", quickStart._loadedDialogs[0].GetType().Name);
					foreach (string page in new[] { "DataSource", "PopularSettings", "UserInterface", "TextSettings" })
						Helper.ShowDialog(quickStart, new LinkLabel { Tag = page }, quickStart.ComponentSite, quickStart.Designer);
					loaded = quickStart._loadedDialogs.Select(d => d.GetType().Name).ToArray();
				}, DialogResult.Cancel);
				Assert.Equal(new[] { "Styles", "DataSource", "PopularSettings", "UserInterface", "TextSettings" }, loaded);
			}
		}

		private static T Find<T>(Control parent, Func<T, bool> match) where T : Control
		{
			foreach (Control child in parent.Controls)
			{
				// Depth-first in control order; the first match wins, so a predicate that is
				// always true returns the first T found.
				if (child is T && match((T)child)) return (T)child;
				T found = Find(child, match);
				if (found != null) return found;
			}
			return null;
		}

		// Raises the click of a collection toolbar's button, as a mouse click does.
		private static void Press(Control viewer, string button)
		{
			ToolBar bar = Find<ToolBar>(viewer, b => true);
			// OnButtonClick is protected and raises ButtonClick as a mouse click does. Single
			// requires exactly one button with that text.
			typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(bar.Buttons.Cast<ToolBarButton>().Single(b => b.Text == button)) });
		}

		// The table's Row Layout options and the one checked.
		private static string[] RowLayouts(WebGridTableUI panel, out string checkedLayout)
		{
			RadioSelector selector = Find<RadioSelector>(panel, r => r._featureItem.PropertyName == "RowLayout");
			// The radio buttons sit one level below the selector's own child controls.
			RadioButton[] options = selector.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<RadioButton>()).ToArray();
			// The checked options are joined with commas, so two checked options would show as
			// "A,B".
			checkedLayout = string.Join(",", options.Where(r => r.Checked).Select(r => r.Text));
			return options.Select(r => r.Text).ToArray();
		}

		// The Advanced tab: the table panel, its column set designer, and a column's panel with its EditType input; a column and a
		// format condition added through the collection toolbar; OK keeps them all.
		[Fact]
		public void AdvancedTabEditsTheTableColumnSetsAndAColumn()
		{
			using (Form1 form = new Form1())
			{
				bool tablePanel = false;
				object added = null, columnPanel = null;
				string[] rootLayouts = null, childLayouts = null;
				string rootLayout = null, childLayout = null;
				RunEditor(form, WebGridDesigner.DialogType.QuickStart, host =>
				{
					// Tab 1 is the Advanced tab, which holds the properties tree.
					host.ContentTab.SelectedIndex = 1;
					TreeView tree = host.PropertiesViewer.TreeView;
					// The root node's first child is the root table. Its RowLayout is set before
					// the node is selected, so the panel reads ColumnSet.
					TreeNode table = tree.Nodes[0].Nodes[0];
					((WebGridTable)table.Tag).RowLayout = RowLayoutMode.ColumnSet;
					tree.SelectedNode = table;
					WebGridTableUI panel = (WebGridTableUI)host.PropertiesViewer.ViewerContainer["WebGridTableUI"];
					tablePanel = panel != null;
					// The column set designer opens modally from the button click. This second
					// timer adds one column set and then closes the designer from inside that
					// loop.
					Timer close = new Timer { Interval = 300 };
					close.Tick += delegate
					{
						ColumnSetDesigner designer = Application.OpenForms.OfType<ColumnSetDesigner>().FirstOrDefault();
						if (designer == null) return;
						close.Dispose();
						// These buttons are private fields of the designer, so they are read
						// through reflection.
						foreach (string button in new[] { "btnAddCS", "btnClose" })
							((Button)typeof(ColumnSetDesigner).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(designer)).PerformClick();
					};
					close.Start();
					Find<Button>(panel, b => b.Text == "Design ColumnSet...").PerformClick();

					tree.SelectedNode = table.Nodes.Cast<TreeNode>().First(n => n.Text == "Columns");
					ListBox columns = Find<ListBox>(host.PropertiesViewer.CollectionViewer, l => true);
					columns.SelectedIndex = 1;
					EditTypeUI editType = Find<EditTypeUI>(host.PropertiesViewer.CollectionViewer, e => true);
					Find<RadioButton>(editType, r => r.Text == "DropdownList").Checked = true;

					// Add lists the new column, selected, in the column's panel.
					Press(host.PropertiesViewer.CollectionViewer, "Add");
					// After Add the new item is the selected one, and its Tag is the added column.
					added = ((Nevron.UI.WinForm.Controls.NListBoxItem)columns.SelectedItem).Tag;
					columnPanel = Find<WebGridColumnUI>(host.PropertiesViewer.CollectionViewer, c => c.Visible)._column;
					tree.SelectedNode = table.Nodes.Cast<TreeNode>().First(n => n.Text == "FormatConditions");
					Press(host.PropertiesViewer.CollectionViewer, "Add");

					rootLayouts = RowLayouts(panel, out rootLayout);
					// The same panel object is then bound to the first child table, which keeps
					// its own PlainColumn layout.
					tree.SelectedNode = table.Nodes.Cast<TreeNode>().First(n => n.Text == "ChildTables").Nodes[0];
					childLayouts = RowLayouts(panel, out childLayout);
				}, DialogResult.OK);
				Assert.True(tablePanel);
				Assert.Equal(1, form._grid.RootTable.ColumnSets.Count);
				Assert.Equal(EditType.DropdownList, form._grid.RootTable.Columns[1].EditType);
				Assert.Equal(new[] { "CustomerID", "Name", "City", "WebGridColumn0" }, form._grid.RootTable.Columns.Cast<WebGridColumn>().Select(c => c.Name));
				Assert.Equal("WebGridColumn0", ((WebGridColumn)added).Name);
				Assert.Same(added, columnPanel);
				Assert.Equal(1, form._grid.RootTable.FormatConditions.Count);
				// Row Layout lists each value once, under one name, and checks the table's value.
				Assert.Equal(new[] { "PlainColumn", "ColumnSet" }, rootLayouts);
				Assert.Equal("ColumnSet", rootLayout);
				Assert.Equal(new[] { "PlainColumn", "ColumnSet" }, childLayouts);
				Assert.Equal("PlainColumn", childLayout);
			}
		}

		// The Localization Manager finds the folder "~/Localization" in the web project (the program's folder) and lists its files; Add writes a new one.
		[Fact]
		public void LocalizationManagerFindsTheFolderAndAddsALanguageFile()
		{
			using (Form1 form = new Form1())
			{
				form._grid.LayoutSettings.TextSettings.UseWebResources = false;
				string resolved = null;
				int files = 0;
				RunEditor(form, WebGridDesigner.DialogType.QuickStart, host =>
				{
					LocalizationManager manager = Find<LocalizationManager>(host.ContentTab, c => true);
					// Selects the tab that holds the Localization Manager, as a user would before
					// opening its second inner tab.
					host.ContentTab.SelectedTab = host.ContentTab.TabPages.Cast<TabPage>().First(t => t.Contains(manager));
					((TabControl)typeof(LocalizationManager).GetField("_mainTab", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(manager)).SelectedIndex = 1;
					ManageLanguageFile manage = Find<ManageLanguageFile>(manager, c => true);
					resolved = manage._resolvedPath;
					files = ((TreeView)typeof(ManageLanguageFile).GetField("_languageFilesList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(manage)).Nodes.Count;
				}, DialogResult.Cancel);
				// "~/Localization" resolves to the program's folder, the application base
				// directory.
				Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Localization"), resolved);
				Assert.Equal(2, files);
			}
			// A fresh uniquely named temp folder, so Add writes its new file and list entry there
			// and not into the program's folder.
			string folder = Path.Combine(Path.GetTempPath(), "wgloc" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Localization")))
				File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
			ManageLanguageFile manage = new ManageLanguageFile { _resolvedPath = folder };
			// OnLoad is called directly; the manager is not shown here.
			manage.OnLoad();
			typeof(ManageLanguageFile).GetMethod("DoLanguageManagementAction", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(manage, new object[] { "Add", "German (Germany)", "de-DE", "German" });
			XmlDocument list = new XmlDocument();
			list.Load(Path.Combine(folder, "list.xml"));
			// Add puts a list.xml entry for the culture that names the new file, wglang_de-DE.xml.
			Assert.NotNull(list.SelectSingleNode("//LanguageFile[@culture='de-DE' and @filename='wglang_de-DE.xml']"));
			XmlDocument added = new XmlDocument();
			added.Load(Path.Combine(folder, "wglang_de-DE.xml"));
			Assert.Equal("de-DE", added.DocumentElement.GetAttribute("culture"));
			// The new file's texts start out empty.
			Assert.Equal("", added.SelectSingleNode("//CommonText/Ready").InnerText);
			Directory.Delete(folder, true);
		}

		// Saving writes a subsection's edited text and drops a deleted custom item from the language file.
		[Fact]
		public void ManageLanguageFileSavesSubsectionTextsAndDeletedItems()
		{
			string folder = Path.Combine(Path.GetTempPath(), "wgloc" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "list.xml"), "<LanguageList><LanguageFile name=\"Default\" filename=\"default.xml\" culture=\"en-US\" /></LanguageList>");
			File.WriteAllText(Path.Combine(folder, "default.xml"), "<WebGridLanguage culture=\"en-US\" description=\"Default\"><CommonText><Status><Ready>Ready</Ready><Busy>Busy</Busy></Status></CommonText><Custom><Empty>No data</Empty><Gone>Gone</Gone></Custom></WebGridLanguage>");
			using (Form form = new Form())
			{
				// The control is hosted on a form whose controls are created before the language
				// file is loaded.
				ManageLanguageFile manage = new ManageLanguageFile { _resolvedPath = folder };
				form.Controls.Add(manage);
				form.CreateControl();
				manage.OnLoad();
				BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
				typeof(ManageLanguageFile).GetMethod("LoadLanguageFile", flags).Invoke(manage, new object[] { "default.xml" });
				TreeView tree = (TreeView)typeof(ManageLanguageFile).GetField("_textSettingsTree", flags).GetValue(manage);
				DataGridView grid = (DataGridView)typeof(ManageLanguageFile).GetField("_languageGrid", flags).GetValue(manage);
				// First the first subsection of the first section (CommonText/Status), then the
				// second top-level section (Custom). Changes are saved after each one.
				foreach (TreeNode node in new[] { tree.Nodes[0].Nodes[0], tree.Nodes[1] })
				{
					tree.SelectedNode = node;
					// The node path becomes an XPath: "CommonText\Status" with "\" as separator
					// gives "//CommonText/Status".
					typeof(ManageLanguageFile).GetMethod("LoadTextSettingItems", flags).Invoke(manage, new object[] { "//" + node.FullPath.Replace(tree.PathSeparator, "/") });
					System.Data.DataView view = (System.Data.DataView)grid.DataSource;
					// A subsection row gets new text; in the top-level section the second row
					// (Gone) is deleted.
					if (node.Parent != null) view[0]["LocalizationText"] = "Done";
					else view[1].Delete();
					typeof(ManageLanguageFile).GetMethod("SaveChanges", flags).Invoke(manage, null);
				}
			}
			XmlDocument saved = new XmlDocument();
			saved.Load(Path.Combine(folder, "default.xml"));
			Assert.Equal("Done", saved.SelectSingleNode("//CommonText/Status/Ready").InnerText);
			Assert.Null(saved.SelectSingleNode("//Custom/Gone"));
			Assert.NotNull(saved.SelectSingleNode("//Custom/Empty"));
			Directory.Delete(folder, true);
		}

		[Fact]
		public void StructureManagerTabSavesTheGridsStructureUnderItsInstallFolder()
		{
			using (Form1 form = new Form1())
			{
				string saved = null;
				Exception failure = null;
				RunEditor(form, WebGridDesigner.DialogType.QuickStart, host =>
				{
					try
					{
						StructureManagerTab tab = host.StructureManager;
						// Called directly, so the tab prepares itself as it would when it is
						// selected.
						tab.SelectedIndexChanged();
						// A unique name under InstallFolder/Structure/WebGrid; the file is deleted
						// after the check.
						saved = Path.Combine(form._grid.InstallFolder, "Structure", "WebGrid", Guid.NewGuid().ToString("N") + ".xml");
						typeof(StructureManagerTab).GetMethod("InvokeMethodLoadSave", BindingFlags.Instance | BindingFlags.NonPublic)
							.Invoke(tab, new object[] { tab.SaveMethod, saved });
					}
					catch (Exception e) { failure = e; }
				}, DialogResult.Cancel);
				Assert.Null(failure);
				Assert.Contains("Customers", File.ReadAllText(saved));
				File.Delete(saved);
			}
		}
	}
}
