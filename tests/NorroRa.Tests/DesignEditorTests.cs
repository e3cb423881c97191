using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using NorroRa.WebUI;
using NorroRa.WebUI.Editor;
using NorroRa.WebUI.Editor.Classes;
using NorroRa.WebUI.Editor.ObjUserControls;
using Xunit;

namespace NorroRa.Tests
{
	/// <summary>
	/// Position holds the item's index in Items; the designer test expects it renumbered 0, 1, 2
	/// after Add and Move Down.
	/// </summary>
	public class DesignEditorItem : NamedObjectBase
	{
		public int Position { get; set; }
	}

	public class DesignEditorItemCollection : ISCollectionBase
	{
		public override bool IsReadOnly { get { return false; } }
		public DesignEditorItem this[int index] { get { return (DesignEditorItem)List[index]; } }
		public void Add(DesignEditorItem item) { ItemAdd(item); }
	}

	public class DesignEditorControl : NorroRaControl
	{
		private readonly DesignEditorItemCollection _items = new DesignEditorItemCollection();
		public DesignEditorItemCollection Items { get { return _items; } }
		public string Caption { get; set; }

		/// <summary>
		/// Clears first so the source's items replace the current ones rather than follow them. New
		/// item objects are made, so the two controls never share an item instance.
		/// </summary>
		public void CopyFrom(DesignEditorControl source)
		{
			Caption = source.Caption;
			Items.Clear();
			foreach (DesignEditorItem item in source.Items)
				Items.Add(new DesignEditorItem { Name = item.Name, Position = item.Position });
		}

		/// <summary>
		/// The names of these two methods must match the SaveMethod and LoadMethod attributes in
		/// Config. Only Caption is written, which is all the structure test compares.
		/// </summary>
		public void SaveStructure(string file) { File.WriteAllText(file, Caption); }
		public void LoadStructure(string file) { Caption = File.ReadAllText(file); }
	}

	public class DesignEditorTests
	{
		// 006: the design-host example opens the client-event editor on WebCombo1 of its page.
		private static string RunDesignHost(string args)
		{
			// CodeBase is a file URI; LocalPath turns it into a path that Path.Combine can climb
			// four levels from.
			string exe = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(DesignEditorTests).Assembly.CodeBase).LocalPath), "../../../../samples/DesignHost/bin/Debug/DesignHost.exe"));
			// Quotes keep a path with spaces as one argument; "Design" always comes before the
			// test's own arguments.
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" Design " + args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			using (Process p = Process.Start(start))
			{
				// Both streams are drained before WaitForExit; waiting first could stall once the
				// child fills the stdout pipe.
				string output = p.StandardOutput.ReadToEnd();
				string error = p.StandardError.ReadToEnd();
				p.WaitForExit();
				// Puts both streams into the failure message, so a non-zero exit shows what the
				// child printed.
				Assert.True(p.ExitCode == 0, output + error);
				return output;
			}
		}

		[Fact]
		public void ClientEventEditorListsPageFunctionsAndAddsNewHandler()
		{
			string output = RunDesignHost("add");
			// Commented-out functions are not listed; the existing WebCombo1_OnChange makes the new one _1.
			Assert.Contains("item: WebCombo1_OnChange(controlId, text)", output);
			Assert.Contains("item: ShowInfo(message)", output);
			// Only the listing before the first "value:" line is searched. If "value:" is absent,
			// IndexOf returns -1 and Substring throws.
			Assert.DoesNotContain("OldHandler", output.Substring(0, output.IndexOf("value:")));
			// The trailing newline pins the value to exactly _1, not a longer suffix.
			Assert.Contains("value: WebCombo1_OnChange_1\n", output);
			Assert.Contains("function WebCombo1_OnChange_1(controlId, text)", output);
			Assert.Contains("var WebCombo1 = ISGetObject(controlId);", output);
			// Then Visual Studio's automation object (the example's stand-in) puts the caret in its body.
			Assert.Contains("column 4: \t\t\tvar WebCombo1 = ISGetObject(controlId);", output.Substring(output.IndexOf("caret: line ")));
		}

		[Fact]
		public void ClientEventEditorReturnsPickedFunctionWithoutChangingPage()
		{
			// Picking an existing entry returns its plain name; no numbered suffix appears because
			// nothing is added.
			Assert.Contains("value: ShowInfo\n", RunDesignHost("pick 1"));
		}

		[Fact]
		public void PageScriptsListEveryUncommentedFunction()
		{
			System.Collections.ArrayList scripts = NorroRa.WebUI.Design.Helper.ParseScripts("/**/function A(x){}\n/* function Old(a) */\nfunction B(y){}\n/* function C(");
			Assert.Equal(new[] { "A(x)", "B(y)" }, scripts.Cast<NorroRa.WebUI.Design.Script>().Select(f => f.Name + "(" + f.Parameters + ")"));
		}

		[Fact]
		public void TreeSkipsCommentsInTheLayout()
		{
			XmlDocument config = new XmlDocument();
			// The comment node sits before the group; only element nodes may become tree nodes.
			config.LoadXml("<Designer><!-- groups --><Group Text='G'/></Designer>");
			TreeView tree = new TreeView();
			new ISTreeGenerator(false).PopulateTreeView(config.DocumentElement, tree.Nodes, null);
			Assert.Equal(new[] { "G" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
		}

		// 007: GlobalDesigner on a control with a collection (DesignEditorItem), laid out by an XML config.
		private const string Config =
			"<Designer LoadMethod='LoadStructure' SaveMethod='SaveStructure'><Control Text='Edited'>" +
			"<Items NodeType='Collection' PairTo='Items' ExpandChild='True' RootStructure='true'/></Control></Designer>";

		private static GlobalDesigner Open(DesignEditorControl control)
		{
			XmlDocument config = new XmlDocument();
			config.LoadXml(Config);
			// The designer edits a copy of the control; the tests reach it through
			// GetModifiedObject.
			GlobalDesigner designer = new GlobalDesigner(config, control, new ImageList());
			designer.Show();
			// Lets messages queued by Show be handled before callers read the tabs and tree.
			Application.DoEvents();
			return designer;
		}

		private static void Press(CollectionObj view, string button)
		{
			// ToolBarButton has no PerformClick, so the private click handler is invoked directly.
			// First throws if no button carries that text.
			ToolBar bar = (ToolBar)view.Controls["toolBarActions"];
			ToolBarButton b = bar.Buttons.Cast<ToolBarButton>().First(x => x.Text == button);
			typeof(CollectionObj).GetMethod("toolBarActions_ButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(view, new object[] { bar, new ToolBarButtonClickEventArgs(b) });
		}

		[Fact]
		public void GlobalDesignerEditsCollectionOnCopyWithTreeFollowing()
		{
			DesignEditorControl control = new DesignEditorControl { ID = "Edited1", Caption = "A" };
			control.Items.Add(new DesignEditorItem { Name = "First" });
			control.Items.Add(new DesignEditorItem { Name = "Second" });
			using (GlobalDesigner designer = Open(control))
			{
				DesignEditorControl copy = (DesignEditorControl)designer.GetModifiedObject();
				// Edits go to a separate object; the page's control stays unchanged until Apply.
				Assert.NotSame(control, copy);
				Assert.Equal(new[] { "Properties", "Layout Manager", "Structure Manager" }, designer.ContentTab.TabPages.Cast<TabPage>().Select(t => t.Text));
				TreeNode root = designer.PropertiesViewer.TreeView.Nodes[0];
				// The root text joins the config's Text with the control's ID.
				Assert.Equal("Edited - Edited1", root.Text);
				ISTreeNode items = (ISTreeNode)root.Nodes[0];
				// The collection node's Tag is the copy's own collection, so tree and data edit
				// the same list.
				Assert.Same(copy.Items, items.Tag);
				Assert.Equal(new[] { "First", "Second" }, items.Nodes.Cast<TreeNode>().Select(n => n.Text));

				designer.PropertiesViewer.TreeView.SelectedNode = items;
				CollectionObj view = designer.PropertiesViewer.ViewerContainer.OfType<CollectionObj>().Single();
				Press(view, "Add");
				// The new item is named from its type name plus a counter that starts at 0. Its
				// Position is 2 because two items come before it.
				Assert.Equal("DesignEditorItem0", copy.Items[2].Name);
				Assert.Equal(2, copy.Items[2].Position);
				Assert.Equal("DesignEditorItem0", items.Nodes[2].Text);
				ListView list = (ListView)view.Controls[0].Controls[0];
				// The list is created so the item selection below takes effect in the view.
				list.CreateControl();
				list.Items[0].Selected = true;
				Press(view, "Move Down");
				Assert.Equal(new[] { "Second", "First", "DesignEditorItem0" }, copy.Items.Cast<DesignEditorItem>().Select(i => i.Name));
				Assert.Equal(new[] { "Second", "First", "DesignEditorItem0" }, items.Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.Equal(new[] { 0, 1, 2 }, copy.Items.Cast<DesignEditorItem>().Select(i => i.Position));
				// "First" is removed, so the selection stayed with the item that moved down.
				Press(view, "Remove");
				Assert.Equal(new[] { "Second", "DesignEditorItem0" }, copy.Items.Cast<DesignEditorItem>().Select(i => i.Name));
				Assert.Equal(2, items.Nodes.Count);
				Press(view, "Clear");
				Assert.Empty(copy.Items);
				Assert.Empty(items.Nodes);
				// The control on the page is untouched until the host copies the modified one back.
				Assert.Equal(2, control.Items.Count);

				designer.PropertiesViewer.TreeView.SelectedNode = root;
				Assert.Same(copy, designer.PropertiesViewer.CommonPropertyGrid.SelectedObject);
				bool applied = false;
				// The host copies back in the Apply handler; the designer itself never writes to
				// the original control.
				designer.Apply += (s, e) => { applied = true; control.CopyFrom(copy); };
				designer.ApplyState = true;
				((Button)designer.Controls[1].Controls.Cast<Control>().First(c => c.Text == "Apply")).PerformClick();
				Assert.True(applied);
				Assert.Empty(control.Items);
				// A click on Apply resets ApplyState, so it must be set to true first.
				Assert.False(designer.ApplyState);
			}
		}

		[Fact]
		public void StructureTabSavesAndLoadsThroughControlMethods()
		{
			// A fresh folder per run keeps runs from seeing each other's files.
			string folder = Path.Combine(Path.GetTempPath(), "norrora-structure-" + Guid.NewGuid().ToString("N"));
			DesignEditorControl control = new DesignEditorControl { ID = "Edited1", Caption = "Saved" };
			using (GlobalDesigner designer = Open(control))
			{
				DesignEditorControl copy = (DesignEditorControl)designer.GetModifiedObject();
				// Set on the copy, since the tab reads the folder from the object being edited.
				copy.InstallFolder = folder;
				StructureManagerTab tab = designer.StructureManager;
				tab.SelectedIndexChanged();
				// The structure folder is the install folder plus "Structure" and the control's
				// type name.
				string structures = Path.Combine(folder, "Structure", "DesignEditorControl");
				Assert.True(Directory.Exists(structures));
				MethodInfo invoke = typeof(StructureManagerTab).GetMethod("InvokeMethodLoadSave", BindingFlags.Instance | BindingFlags.NonPublic);
				invoke.Invoke(tab, new object[] { tab.SaveMethod, Path.Combine(structures, "s.xml") });
				// Changed between save and load, so the final assert shows that Load restored the
				// value.
				copy.Caption = "Changed";
				invoke.Invoke(tab, new object[] { tab.LoadMethod, Path.Combine(structures, "s.xml") });
				Assert.Equal("Saved", copy.Caption);
			}
			Directory.Delete(folder, true);
		}

		[Fact]
		public void LayoutManagerListsTheLayoutsItsFoldersListNames()
		{
			string folder = Path.Combine(Path.GetTempPath(), "norrora-layout-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(folder, "Layout"));
			// Layouts lists the DataFile value ("Blue.WGL"), not the Name attribute.
			File.WriteAllText(Path.Combine(folder, "Layout", "List.xml"), "<Layouts><LayoutItem Name=\"Blue\" DataFile=\"Blue.WGL\" PreviewImage=\"Blue.gif\" /></Layouts>");
			// The preview file named in List.xml is created, empty.
			File.WriteAllText(Path.Combine(folder, "Layout", "Blue.gif"), "");
			using (GlobalDesigner designer = Open(new DesignEditorControl { ID = "Edited1" }))
			{
				((DesignEditorControl)designer.GetModifiedObject()).InstallFolder = folder;
				// Called after InstallFolder is set, so the layout folder is read from the new
				// path.
				designer.LayoutManagerControl.OnLoad();
				Assert.Equal(new[] { "Blue.WGL" }, designer.LayoutManagerControl.Layouts.Items.Cast<string>());
			}
			Directory.Delete(folder, true);
		}
	}
}
