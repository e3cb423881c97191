// Design-host jobs of WebGrid (005). A WebGrid "WebGrid1" and a DataSet "dataSet1" (tables Orders and
// Items, related) are put on a design surface; the grid's designer (its [Designer] attribute) gets
// "dataSet1" as its data source and draws its design-time HTML first, as Visual Studio does.
//   mono DesignHost.exe WebGrid seed [folder]               writes the registry key of the install folder (default
//                                                           NorroRa.WebUI.WebGrid/Install) where Mono keeps it (MONO_REGISTRY_PATH)
//   mono DesignHost.exe WebGrid html                        the design-time HTML (the licence notice)
//   mono DesignHost.exe WebGrid preview                     the preview past the licence check (GridRenderer called directly)
//   mono DesignHost.exe WebGrid verb <verb> [action...]     runs the designer verb (About, Retrieve Structure,
//                                                           Retrieve Hierarchical Structure, WebGrid.NET Designer...)
//   mono DesignHost.exe WebGrid editor <Object>.<Property> [n] [<Object>.<Property> [n]...]
//                                                           opens each property editor in turn; Object is Column (root
//                                                           table's first column), Table, Group, Condition or SelfRef
// With no action the dialogs wait for the user. Actions script them instead (the grid is printed after):
//   About: close.  Designer: Prop=Value (on Layout Settings), layout=<name> (Layout tab), language=<mode>[,<culture>]
//   (Language tab: UseDefault, UseCulture or UseCustom with a culture such as fr-FR), columnset=<columns> (ColumnSet Designer on the root table: adds a set of that many
//   columns, widens its first cell), then ok or cancel. Editor: n picks the n-th listed item (0-based).
// The property window's drop-down is a plain stand-in: it shows the list in a small window (or picks item n).
// Under Mono, System.Web.UI.Design's unimplemented designer members are patched (MonoDesignerPatches.cs);
// the patch needs Mono's inlining off, so the job restarts itself with --optimize=-inline.
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using HarmonyLib;
using WebControlDesigner = System.Web.UI.Design.ControlDesigner;
using NorroRa.WebUI.WebGrid;

namespace DesignHost
{
	public static class WebGridJobs
	{
		public static int Run(string[] args)
		{
			if (args.Length > 0 && args[0] == "seed")
				return Seed(args.Length > 1 ? args[1] : System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "../../../../NorroRa.WebUI.WebGrid/Install"));
			int? restarted = MonoDesignerPatches.RestartWithoutInlining(new[] { "WebGrid" }.Concat(args).ToArray());
			if (restarted != null)
				return restarted.Value;
			MonoDesignerPatches.Apply();
			string job = args.Length > 0 ? args[0] : "html";
			DesignSurfaceHost host = new DesignSurfaceHost();
			host.Add(CreateData(), "dataSet1");
			WebGrid grid = new WebGrid();
			grid.ID = "WebGrid1";
			host.Add(grid, grid.ID);
			WebGridDesigner designer = (WebGridDesigner)host.GetDesigner(grid);
			GC.SuppressFinalize(designer);
			designer.DataSource = "dataSet1";
			// The property window shows the selected grid, starting at its default property.
			TypeDescriptor.GetDefaultProperty(grid).GetValue(grid);
			string html = designer.GetDesignTimeHtml();
			switch (job)
			{
				case "html":
					Console.WriteLine(html);
					return 0;
				case "preview":
					designer.OnRSClick(designer, EventArgs.Empty);
					object renderer = Activator.CreateInstance(typeof(WebGrid).Assembly.GetType("GridRenderer", true), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { grid }, null);
					Console.WriteLine(renderer.GetType().GetMethod("Render2", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(renderer, null));
					return 0;
				case "verb":
					string name = args.Length > 1 ? args[1] : "";
					DesignerVerb verb = designer.Verbs.Cast<DesignerVerb>().FirstOrDefault(v => v.Text.Replace("&", "") == name.Replace("&", ""));
					if (verb == null)
					{
						Console.Error.WriteLine("verbs: " + string.Join(", ", designer.Verbs.Cast<DesignerVerb>().Select(v => v.Text.Replace("&", ""))));
						return 2;
					}
					string[] actions = args.Skip(2).ToArray();
					// The designer dialog copies the root table, which needs the table's name: the hierarchical structure is
					// retrieved first, as a user does after choosing the data source.
					if (verb.Text.EndsWith("Designer..."))
						designer.OnRHSClick(designer, EventArgs.Empty);
					if (actions.Length > 0)
					{
						MessageBoxes();
						WhenShown<Form>(f => f.GetType().Name == "LicenseInfoForm", f => { PrintLabels(f); f.Close(); });
						WhenShown<GridDesigner>(f => true, f => ScriptGridDesigner(f, actions));
					}
					verb.Invoke();
					PrintGrid(grid);
					return 0;
				case "editor":
					return Edit(host, designer, grid, args.Length > 1 ? args.Skip(1).ToArray() : new[] { "Column.DataMember" });
			}
			Console.Error.WriteLine("unknown job: " + job);
			return 2;
		}

		// The grid finds its install folder under the registry key that GetInstallFolder opens: the vendor key
		// (its first string) and the product's own ProductInformation.GetProductRegistryPath(). Under Mono the key
		// is written into MONO_REGISTRY_PATH.
		private static int Seed(string folder)
		{
			BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			MethodInfo getInstallFolder = typeof(WebGrid).GetMethod("GetInstallFolder", all);
			byte[] il = getInstallFolder.GetMethodBody().GetILAsByteArray();
			// ldstr (0x72) with a user-string token (0x70......).
			int at = Enumerable.Range(0, il.Length - 4).First(i => il[i] == 0x72 && il[i + 4] == 0x70);
			string vendor = getInstallFolder.Module.ResolveString(BitConverter.ToInt32(il, at + 1));
			object product = typeof(WebGrid).GetProperty("ProductInformation", all).GetValue(new WebGrid());
			string path = vendor + "\\" + product.GetType().GetMethod("GetProductRegistryPath").Invoke(product, null);
			using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(path))
				key.SetValue("InstallFolder", System.IO.Path.GetFullPath(folder));
			Console.WriteLine("install folder: " + getInstallFolder.Invoke(new WebGrid(), null));
			return 0;
		}

		private static DataSet CreateData()
		{
			DataSet data = new DataSet("Shop");
			DataTable orders = data.Tables.Add("Orders");
			orders.Columns.Add("OrderID", typeof(int));
			orders.Columns.Add("Customer", typeof(string));
			DataTable items = data.Tables.Add("Items");
			items.Columns.Add("OrderID", typeof(int));
			items.Columns.Add("Product", typeof(string));
			items.Columns.Add("Quantity", typeof(int));
			data.Relations.Add("OrderItems", orders.Columns["OrderID"], items.Columns["OrderID"]);
			orders.Rows.Add(1, "Ann");
			items.Rows.Add(1, "Tea", 2);
			return data;
		}

		private static void PrintGrid(WebGrid grid)
		{
			Console.WriteLine("grid: " + grid.ID + " " + grid.Width + "x" + grid.Height);
			PrintTable(grid.RootTable, "");
			Console.WriteLine("language: " + grid.LayoutSettings.TextSettings.Language + " " + grid.LayoutSettings.TextSettings.UseLanguage);
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(grid.LayoutSettings))
				if (property.PropertyType.IsPrimitive || property.PropertyType.IsEnum || property.PropertyType == typeof(string))
					try
					{
						if (property.ShouldSerializeValue(grid.LayoutSettings))
							Console.WriteLine("layout: " + property.Name + "=" + property.GetValue(grid.LayoutSettings));
					}
					catch (Exception) { }
		}

		private static void PrintTable(WebGridTable table, string indent)
		{
			string name;
			try { name = table.Name; } catch (NullReferenceException) { name = "(no name)"; }
			Console.WriteLine(indent + "table: " + name + " (" + table.DataMember + ") rowlayout=" + table.RowLayout);
			foreach (WebGridColumn column in table.Columns)
				Console.WriteLine(indent + "  column: " + column.Name + " = " + column.DataMember);
			foreach (WebGridColumnSet set in table.ColumnSets)
			{
				Console.WriteLine(indent + "  columnset: " + set.Name + " columns=" + set.ColumnCount);
				foreach (WebGridRowLayout cell in set.Layout)
					Console.WriteLine(indent + "    cell: " + cell.Row + "," + cell.Col + " width=" + cell.Width + " member=" + cell.ColumnMember);
			}
			foreach (WebGridTable child in table.ChildTables)
				PrintTable(child, indent + "  ");
		}

		private static void PrintLabels(Control control)
		{
			foreach (Control child in control.Controls)
			{
				if (child is Label && child.Text != "")
					Console.WriteLine("label: " + child.Text);
				PrintLabels(child);
			}
		}

		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		/// <summary>Presses a dialog button as a user does, who can press only one that shows inside the dialog.</summary>
		private static void Press(Form form, Button button)
		{
			System.Drawing.Rectangle bounds = form.RectangleToClient(button.RectangleToScreen(button.ClientRectangle));
			if (!form.ClientRectangle.Contains(bounds))
			{
				Console.Error.WriteLine("button " + button.Text + " at " + bounds + " lies outside the dialog's " + form.ClientRectangle);
				Environment.Exit(3);
			}
			button.PerformClick();
		}

		private static void ClickToolBar(ToolBar toolBar, string text)
		{
			ToolBarButton button = toolBar.Buttons.Cast<ToolBarButton>().First(b => b.Text == text);
			typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(toolBar, new object[] { new ToolBarButtonClickEventArgs(button) });
		}

		/// <summary>Acts on the open GridDesigner as a user would: through its tabs, tree, property grids and buttons.</summary>
		private static void ScriptGridDesigner(GridDesigner form, string[] actions)
		{
			TabControl tabs = Field<TabControl>(form, "_tabControl");
			TreeView tree = Field<TreeView>(form, "treeView1");
			foreach (string action in actions)
			{
				string[] pair = action.Split(new[] { '=' }, 2);
				switch (pair[0])
				{
					case "ok":
						Press(form, Field<Button>(form, "_okButton"));
						return;
					case "cancel":
						Press(form, Field<Button>(form, "_cancelButton"));
						return;
					case "layout":
						tabs.SelectedIndex = 1;
						TreeView layouts = Field<TreeView>(form, "_layoutTreeView");
						Console.WriteLine("layouts: " + string.Join(", ", layouts.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text)));
						layouts.SelectedNode = layouts.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == pair[1]);
						Field<Button>(form, "_loadLayoutButton").PerformClick();
						break;
					case "language":
						tabs.SelectedIndex = 2;
						string[] language = pair[1].Split(',');
						Field<RadioButton>(form, language[0] == "UseCulture" ? "_uiCultureRadioButton" : language[0] == "UseCustom" ? "_customRadioButton" : "_defaultRadioButton").Checked = true;
						if (language.Length > 1)
							Field<ComboBox>(form, "_customComboBox").SelectedValue = language[1];
						Console.WriteLine("language files: " + string.Join(", ", Field<TreeView>(form, "_currentDataFileTreeView").Nodes.Cast<TreeNode>().Select(n => n.Text)));
						break;
					case "columnset":
						tabs.SelectedIndex = 0;
						TreeNode root = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Tag is WebGridTable);
						tree.SelectedNode = root.Nodes.Cast<TreeNode>().First(n => n.Text == "ColumnSets");
						WhenShown<ColumnSetDesigner>(f => true, f => ScriptColumnSetDesigner(f, int.Parse(pair[1])));
						ClickToolBar(Field<ToolBar>(form, "_layoutToolBar"), "ColumnSet Designer...");
						break;
					default:
						tabs.SelectedIndex = 0;
						tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Layout Settings");
						PropertyGrid grid = Field<PropertyGrid>(form, "_collectionPropertyGrid");
						PropertyDescriptor property = TypeDescriptor.GetProperties(grid.SelectedObject)[pair[0]];
						property.SetValue(grid.SelectedObject, property.Converter.ConvertFromInvariantString(pair[1]));
						grid.Refresh();
						break;
				}
			}
		}

		/// <summary>Adds a column set, sets its column count, widens its first cell, places the first grid column in it and closes with OK.</summary>
		private static void ScriptColumnSetDesigner(ColumnSetDesigner form, int columns)
		{
			Field<Button>(form, "btnAddCS").PerformClick();
			PropertyGrid setGrid = Field<PropertyGrid>(form, "pgridCSProps");
			WebGridColumnSet set = (WebGridColumnSet)setGrid.SelectedObject;
			TypeDescriptor.GetProperties(set)["ColumnCount"].SetValue(set, columns);
			Control setButton = Field<Panel>(form, "pnlUI").Controls[0];
			Button cell = setButton.Controls.OfType<Button>().First(b => b.Tag is WebGridRowLayout);
			cell.PerformClick();
			WebGridRowLayout layout = (WebGridRowLayout)cell.Tag;
			PropertyGrid cellGrid = Field<PropertyGrid>(form, "pgridRLProps");
			TypeDescriptor.GetProperties(layout)["Width"].SetValue(layout, 150);
			MenuItem member = cell.ContextMenu.MenuItems.Cast<MenuItem>().Skip(2).FirstOrDefault();
			if (member != null)
				member.PerformClick();
			cellGrid.Refresh();
			Console.WriteLine("columnset designer: " + set.Name + " cells=" + set.Layout.Count + " button width=" + setButton.Width);
			Field<Button>(form, "btnClose").PerformClick();
		}

		private static int Edit(DesignSurfaceHost host, WebGridDesigner designer, WebGrid grid, string[] targets)
		{
			// A WebCombo on the page for the WebCombo editor to list.
			NorroRa.WebUI.WebCombo.WebCombo combo = new NorroRa.WebUI.WebCombo.WebCombo();
			combo.ID = "WebCombo1";
			host.Add(combo, combo.ID);
			if (host.GetDesigner(combo) != null)
				GC.SuppressFinalize(host.GetDesigner(combo));
			designer.OnRHSClick(designer, EventArgs.Empty);
			WebGridTable table = grid.RootTable;
			for (int i = 0; i < targets.Length; i += 2)
				EditOne(host, table, targets[i], i + 1 < targets.Length ? int.Parse(targets[i + 1]) : -1);
			return 0;
		}

		private static void EditOne(DesignSurfaceHost host, WebGridTable table, string target, int pick)
		{
			designerPick = pick;
			string[] parts = target.Split('.');
			object instance;
			switch (parts[0])
			{
				case "Table": instance = table; break;
				case "Group":
					WebGridGroup group = new WebGridGroup();
					table.GroupedColumns.Add(group);
					instance = group;
					break;
				case "Condition":
					WebGridFormatCondition condition = new WebGridFormatCondition();
					table.FormatConditions.Add(condition);
					instance = condition;
					break;
				case "SelfRef": instance = table.SelfReferencingSettings; break;
				default: instance = table.Columns[0]; break;
			}
			PropertyDescriptor property = TypeDescriptor.GetProperties(instance)[parts[1]];
			UITypeEditor editor = (UITypeEditor)property.GetEditor(typeof(UITypeEditor));
			Console.WriteLine("editor: " + editor.GetType().Name + " on " + instance.GetType().Name + "." + property.Name);
			object value = property.GetValue(instance);
			object result = editor.EditValue(new EditContext(host, instance, property), new EditContext(host, instance, property), value);
			if (!Equals(result, value))
				property.SetValue(instance, result);
			Console.WriteLine("value: " + property.GetValue(instance));
		}

		private static int designerPick = -1;

		/// <summary>The property window's context for one property of one object, with the host's services.</summary>
		private class EditContext : ITypeDescriptorContext
		{
			private readonly IServiceProvider services;
			public EditContext(IServiceProvider services, object instance, PropertyDescriptor property) { this.services = services; Instance = instance; PropertyDescriptor = property; }
			public IContainer Container { get { return (IContainer)services.GetService(typeof(IContainer)); } }
			public object Instance { get; private set; }
			public PropertyDescriptor PropertyDescriptor { get; private set; }
			public bool OnComponentChanging() { return true; }
			public void OnComponentChanged() { }
			public object GetService(Type serviceType)
			{
				if (serviceType == typeof(IWindowsFormsEditorService))
					return new DropDownService(designerPick);
				return services.GetService(serviceType);
			}
		}

		/// <summary>
		/// Stand-in for the property window's drop-down: shows the editor's list in a small window until
		/// the editor closes it, or picks item n as a click of the user would.
		/// </summary>
		private class DropDownService : IWindowsFormsEditorService
		{
			private readonly int pick;
			private Form dropDown;
			public DropDownService(int pick) { this.pick = pick; }

			public void DropDownControl(Control control)
			{
				ListBox list = control as ListBox;
				if (list != null)
					foreach (object item in list.Items)
						Console.WriteLine("item: " + item);
				if (pick >= 0 && list != null)
				{
					list.SelectedIndex = pick;
					typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
					return;
				}
				dropDown = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.CenterScreen, Text = "Choose" };
				control.Dock = DockStyle.Fill;
				dropDown.Controls.Add(control);
				dropDown.ShowDialog();
				dropDown.Controls.Remove(control);
				dropDown.Dispose();
				dropDown = null;
			}

			public void CloseDropDown()
			{
				if (dropDown != null)
					dropDown.Close();
			}

			public DialogResult ShowDialog(Form dialog) { return dialog.ShowDialog(); }
		}

		// Acts on the first shown form of type T that matches, once the verb has shown it.
		private static void WhenShown<T>(Func<T, bool> match, Action<T> action) where T : Form
		{
			Timer timer = new Timer { Interval = 300 };
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form is T && form.Visible && match((T)form))
					{
						timer.Stop();
						action((T)form);
						return;
					}
				}
			};
			timer.Start();
		}

		// A scripted run answers the message boxes the dialogs show: it prints each one and closes it.
		private static void MessageBoxes()
		{
			Timer timer = new Timer { Interval = 300 };
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
				{
					FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					if (text != null && form.Visible)
					{
						Console.WriteLine("message: " + text.GetValue(form));
						form.Close();
					}
				}
			};
			timer.Start();
		}
	}
}
