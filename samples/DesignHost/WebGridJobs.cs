// Design-host jobs of WebGrid (005). A WebGrid "WebGrid1" and a DataSet "dataSet1" (tables Orders and
// Items, related) are put on a design surface; the grid's designer (its [Designer] attribute) gets
// "dataSet1" as its data source and draws its design-time HTML first, as Visual Studio does.
//   mono DesignHost.exe WebGrid html                        the design-time HTML (the licence notice)
//   mono DesignHost.exe WebGrid preview                     the preview past the licence check (GridRenderer called directly)
//   mono DesignHost.exe WebGrid verb <verb> [action...]     runs the designer verb (About, Retrieve Structure,
//                                                           Retrieve Hierarchical Structure, WebGrid.NET Designer...)
//   mono DesignHost.exe WebGrid editor <Object>.<Property> [n]
//                                                           opens the property editor; Object is Column (root table's
//                                                           first column), Table, Group, Condition or SelfRef
// With no action the dialogs wait for the user. Actions script them instead (the grid is printed after):
//   About: close.  Designer: Prop=Value (on Layout Settings), layout=<name> (Layout tab), language=UseCulture
//   (Language tab), columnset=<columns> (ColumnSet Designer on the root table: adds a set of that many
//   columns, widens its first cell), then ok or cancel. Editor: n picks the n-th listed item (0-based).
// The property window's drop-down is a plain stand-in: it shows the list in a small window (or picks item n).
// Under Mono, System.Web.UI.Design's ControlDesigner/BaseDataListDesigner are not implemented
// (NotImplementedException): their constructor, Initialize, IsDirty, UpdateDesignTimeHtml, data source
// resolution and Dispose are patched (Lib.Harmony) to the plain behaviour Visual Studio's designer gives;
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
			if (Type.GetType("Mono.Runtime") != null && ("" + Environment.GetEnvironmentVariable("MONO_ENV_OPTIONS")).IndexOf("-inline") < 0)
			{
				ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Assembly.GetExecutingAssembly().Location + "\" WebGrid " +
					string.Join(" ", args.Select(a => "\"" + a + "\""))) { UseShellExecute = false };
				start.EnvironmentVariables["MONO_ENV_OPTIONS"] = "--optimize=-inline";
				Process p = Process.Start(start);
				p.WaitForExit();
				return p.ExitCode;
			}
			Patch();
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
					return Edit(host, designer, grid, args.Length > 1 ? args[1] : "Column.DataMember", args.Length > 2 ? int.Parse(args[2]) : -1);
			}
			Console.Error.WriteLine("unknown job: " + job);
			return 2;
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
			Console.WriteLine("language: " + grid.LayoutSettings.TextSettings.Language);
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
						Field<Button>(form, "_okButton").PerformClick();
						return;
					case "cancel":
						Field<Button>(form, "_cancelButton").PerformClick();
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
						Field<RadioButton>(form, pair[1] == "UseCulture" ? "_uiCultureRadioButton" : pair[1] == "UseCustom" ? "_customRadioButton" : "_defaultRadioButton").Checked = true;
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

		private static int Edit(DesignSurfaceHost host, WebGridDesigner designer, WebGrid grid, string target, int pick)
		{
			designerPick = pick;
			// A WebCombo on the page for the WebCombo editor to list.
			NorroRa.WebUI.WebCombo.WebCombo combo = new NorroRa.WebUI.WebCombo.WebCombo();
			combo.ID = "WebCombo1";
			host.Add(combo, combo.ID);
			if (host.GetDesigner(combo) != null)
				GC.SuppressFinalize(host.GetDesigner(combo));
			designer.OnRHSClick(designer, EventArgs.Empty);
			WebGridTable table = grid.RootTable;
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
			return 0;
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

		private static bool patched;

		private static void Patch()
		{
			if (patched)
				return;
			patched = true;
			Harmony harmony = new Harmony("DesignHost.WebGrid");
			BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			HarmonyMethod skip = new HarmonyMethod(typeof(WebGridJobs).GetMethod("Skip", BindingFlags.Static | BindingFlags.NonPublic));
			foreach (Type type in new[] { typeof(WebControlDesigner), typeof(TemplatedControlDesigner), typeof(BaseDataListDesigner) })
				harmony.Patch(type.GetConstructor(all, null, Type.EmptyTypes, null), prefix: skip);
			harmony.Patch(typeof(WebControlDesigner).GetMethod("Initialize", all, null, new[] { typeof(IComponent) }, null), prefix: new HarmonyMethod(typeof(WebGridJobs).GetMethod("Initialize", BindingFlags.Static | BindingFlags.NonPublic)));
			harmony.Patch(typeof(BaseDataListDesigner).GetMethod("Initialize", all), prefix: new HarmonyMethod(typeof(WebGridJobs).GetMethod("Initialize", BindingFlags.Static | BindingFlags.NonPublic)));
			harmony.Patch(typeof(BaseDataListDesigner).GetMethod("Dispose", all, null, new[] { typeof(bool) }, null), prefix: skip);
			harmony.Patch(typeof(BaseDataListDesigner).GetMethod("OnDataSourceChanged", all), prefix: skip);
			harmony.Patch(typeof(BaseDataListDesigner).GetMethod("OnComponentChanged", all), prefix: skip);
			foreach (Type type in new[] { typeof(WebControlDesigner), typeof(TemplatedControlDesigner), typeof(BaseDataListDesigner) })
			{
				MethodInfo update = type.GetMethod("UpdateDesignTimeHtml", all | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (update != null)
					harmony.Patch(update, prefix: skip);
			}
			harmony.Patch(typeof(WebControlDesigner).GetProperty("IsDirty").GetSetMethod(), prefix: skip);
			harmony.Patch(typeof(WebControlDesigner).GetProperty("IsDirty").GetGetMethod(), prefix: new HarmonyMethod(typeof(WebGridJobs).GetMethod("NotDirty", BindingFlags.Static | BindingFlags.NonPublic)));
			// The IIS metabase (ADSI) has no Mono counterpart: a virtual directory maps to the folder of
			// that name in the install folder.
			harmony.Patch(typeof(NorroRa.WebUI.IISManager).GetMethod("Connect"), prefix: skip);
			harmony.Patch(typeof(NorroRa.WebUI.IISManager).GetMethod("Disconnect"), prefix: skip);
			harmony.Patch(typeof(NorroRa.WebUI.IISManager).GetMethod("CekVirtualDirectory"), prefix: new HarmonyMethod(typeof(WebGridJobs).GetMethod("VirtualDirectory", BindingFlags.Static | BindingFlags.NonPublic)));
			harmony.Patch(typeof(BaseDataListDesigner).GetMethod("GetSelectedDataSource", all), prefix: new HarmonyMethod(typeof(WebGridJobs).GetMethod("SelectedDataSource", BindingFlags.Static | BindingFlags.NonPublic)));
			harmony.Patch(typeof(BaseDataListDesigner).GetMethod("GetResolvedSelectedDataSource", all), prefix: new HarmonyMethod(typeof(WebGridJobs).GetMethod("ResolvedSelectedDataSource", BindingFlags.Static | BindingFlags.NonPublic)));
		}

		private static bool Skip() { return false; }

		private static bool VirtualDirectory(string nameDirectory, ref string realPath, ref bool __result)
		{
			string install = (string)typeof(WebGrid).GetMethod("GetInstallFolder", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new WebGrid(), null);
			string folder = install == null ? null : System.IO.Path.Combine(install, nameDirectory);
			__result = folder != null && System.IO.Directory.Exists(folder);
			realPath = __result ? folder : "";
			return false;
		}
		private static bool NotDirty(ref bool __result) { __result = false; return false; }

		private static bool Initialize(ComponentDesigner __instance, IComponent component)
		{
			typeof(ComponentDesigner).GetField("_component", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(__instance, component);
			return false;
		}

		// The component on the page whose ID is the designer's DataSource.
		private static bool SelectedDataSource(BaseDataListDesigner __instance, ref object __result)
		{
			__result = string.IsNullOrEmpty(__instance.DataSource) ? null : __instance.Component.Site.Container.Components[__instance.DataSource];
			return false;
		}

		// That component as a list: a DataSet gives its DataMember table (or its first table).
		private static bool ResolvedSelectedDataSource(BaseDataListDesigner __instance, ref IEnumerable __result)
		{
			object selected = null;
			SelectedDataSource(__instance, ref selected);
			DataSet data = selected as DataSet;
			if (data != null && data.Tables.Count > 0)
				__result = (string.IsNullOrEmpty(__instance.DataMember) ? data.Tables[0] : data.Tables[__instance.DataMember]).DefaultView;
			else
				__result = selected as IEnumerable;
			return false;
		}
	}
}
