using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Windows.Forms;
using DesignHost;

namespace NorroRa.WebUI.WebGrid.Editor
{
	/// <summary>
	/// The program's window: sites a WebGrid and a data source control on a design surface (the
	/// part of Visual Studio's designer the editor needs), opens the WebGrid editor on the grid at
	/// the page chosen, and lists the grid's settings before and after, with what changed.
	/// Command line: [QuickStart|Style] opens the editor on that page at start.
	/// </summary>
	public class Form1 : Form
	{
		internal readonly DesignSurfaceHost _host = new DesignSurfaceHost();
		internal readonly WebGrid _grid;
		internal readonly WebGridDesigner _designer;
		private readonly TextBox _output = new TextBox();
		private readonly string _startDialog;

		public Form1()
		{
			// On Mono the program runs again with inlining off, so the designer patches hold.
			string[] args = Environment.GetCommandLineArgs();
			if (System.Reflection.Assembly.GetEntryAssembly() == typeof(Form1).Assembly)
			{
				int? exitCode = MonoDesignerPatches.RestartWithoutInlining(args.Skip(1).ToArray());
				if (exitCode != null)
					Environment.Exit(exitCode.Value);
			}
			MonoDesignerPatches.Apply();
			_host.AddService(typeof(IWebApplication), new SampleWebApplication(AppDomain.CurrentDomain.BaseDirectory));
			SampleDataSource data = new SampleDataSource();
			data.ID = "SampleData";
			_host.Add(data, data.ID);
			_grid = new WebGrid();
			_grid.ID = "WebGrid1";
			_host.Add(_grid, _grid.ID);
			_designer = (WebGridDesigner)_host.GetDesigner(_grid);
			GC.SuppressFinalize(_designer);
			_grid.LayoutSettings.TextSettings.LocalizationFolder = "~/Localization";
			_grid.DataSourceID = data.ID;
			_designer.OnRetrieveHierarchicalStructure(this, EventArgs.Empty, _grid);

			Text = "WebGrid editor";
			ClientSize = new Size(560, 420);
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Top;
			buttons.Height = 34;
			AddButton(buttons, "Open editor (Quick Start)", WebGridDesigner.DialogType.QuickStart);
			AddButton(buttons, "Open editor (Styles)", WebGridDesigner.DialogType.Style);
			AddButton(buttons, "Open editor (Pivot Charting)", WebGridDesigner.DialogType.PivotChart);
			_output.Multiline = true;
			_output.ReadOnly = true;
			_output.ScrollBars = ScrollBars.Vertical;
			_output.Dock = DockStyle.Fill;
			_output.Font = new Font(FontFamily.GenericMonospace, 9);
			Controls.Add(_output);
			Controls.Add(buttons);
			_output.Text = "WebGrid1:" + Environment.NewLine + Describe(Snapshot(_grid));

			_startDialog = args.Length > 1 ? args[1] : null;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (_startDialog != null)
				OpenEditor((WebGridDesigner.DialogType)Enum.Parse(typeof(WebGridDesigner.DialogType), _startDialog, true));
		}

		private void AddButton(Panel panel, string text, WebGridDesigner.DialogType dialog)
		{
			Button button = new Button();
			button.Text = text;
			button.AutoSize = true;
			button.Click += delegate { OpenEditor(dialog); };
			panel.Controls.Add(button);
		}

		/// <summary>Opens the editor on the grid and reports its result and what it changed.</summary>
		internal DialogResult OpenEditor(WebGridDesigner.DialogType dialog)
		{
			Hashtable before = Snapshot(_grid);
			_designer.InitialDialog = dialog;
			DialogResult result;
			using (WebGridEditor editor = new WebGridEditor(_grid, _designer))
				result = editor.Show();
			Hashtable after = Snapshot(_grid);
			StringBuilder changes = new StringBuilder();
			foreach (string key in after.Keys)
				if (!Equals(before[key], after[key]))
					changes.AppendLine("  " + key + ": " + before[key] + " -> " + after[key]);
			string report = "Editor closed: " + result + Environment.NewLine + "Changed:" + Environment.NewLine
				+ (changes.Length == 0 ? "  (nothing)" + Environment.NewLine : changes.ToString())
				+ "WebGrid1:" + Environment.NewLine + Describe(after);
			_output.Text = report;
			Console.Write(report);
			return result;
		}

		/// <summary>The grid's data binding, columns and its LayoutSettings' simple values.</summary>
		internal static Hashtable Snapshot(WebGrid grid)
		{
			Hashtable values = new Hashtable();
			values["DataSourceID"] = grid.DataSourceID;
			values["DataMember"] = grid.DataMember;
			values["UseDefaultStyle"] = grid.UseDefaultStyle;
			values["DefaultStyleMode"] = grid.DefaultStyleMode;
			StringBuilder columns = new StringBuilder();
			foreach (WebGridColumn column in grid.RootTable.Columns)
				columns.Append(column.Name).Append(' ');
			values["RootTable.Columns"] = columns.ToString().Trim();
			values["RootTable.ChildTables"] = grid.RootTable.ChildTables.Count;
			foreach (System.Reflection.PropertyInfo info in typeof(LayoutSet).GetProperties())
			{
				if ((info.PropertyType.IsPrimitive || info.PropertyType.IsEnum || info.PropertyType == typeof(string)) && info.GetIndexParameters().Length == 0)
				{
					try { values["LayoutSettings." + info.Name] = info.GetValue(grid.LayoutSettings, null); }
					catch (Exception) { }
				}
			}
			values["TextSettings.Language"] = grid.LayoutSettings.TextSettings.Language;
			values["TextSettings.UseWebResources"] = grid.LayoutSettings.TextSettings.UseWebResources;
			return values;
		}

		private static string Describe(Hashtable values)
		{
			StringBuilder text = new StringBuilder();
			foreach (string key in new string[] { "DataSourceID", "DataMember", "RootTable.Columns", "RootTable.ChildTables", "UseDefaultStyle", "DefaultStyleMode", "LayoutSettings.AllowSorting", "LayoutSettings.GroupByBoxVisible", "TextSettings.Language" })
				text.AppendLine("  " + key + " = " + values[key]);
			return text.ToString();
		}

		/// <summary>
		/// A data source control with a small related DataSet (Customers and their Orders), so the
		/// editor can retrieve a flat or a hierarchical structure from it. (Mono's DataSourceDesigner
		/// can't be created, so it gets a plain component designer.)
		/// </summary>
		[System.ComponentModel.Designer(typeof(System.ComponentModel.Design.ComponentDesigner))]
		internal class SampleDataSource : DataSourceControl, IDataSourceControlOperation
		{
			public DataSet GetHierarchicalDataSet()
			{
				DataSet set = new DataSet("Sample");
				DataTable customers = set.Tables.Add("Customers");
				customers.Columns.Add("CustomerID", typeof(int));
				customers.Columns.Add("Name", typeof(string));
				customers.Columns.Add("City", typeof(string));
				customers.Rows.Add(1, "Alfreds", "Berlin");
				customers.Rows.Add(2, "Bon app'", "Marseille");
				DataTable orders = set.Tables.Add("Orders");
				orders.Columns.Add("OrderID", typeof(int));
				orders.Columns.Add("CustomerID", typeof(int));
				orders.Columns.Add("Amount", typeof(decimal));
				orders.Rows.Add(10, 1, 25.5m);
				orders.Rows.Add(11, 2, 40m);
				set.Relations.Add("Customers_Orders", customers.Columns["CustomerID"], orders.Columns["CustomerID"]);
				return set;
			}

			protected override DataSourceView GetView(string viewName)
			{
				return new SampleView(this, string.IsNullOrEmpty(viewName) ? "Customers" : viewName);
			}

			protected override ICollection GetViewNames()
			{
				return new string[] { "Customers", "Orders" };
			}

			private class SampleView : DataSourceView
			{
				private readonly SampleDataSource _owner;

				public SampleView(SampleDataSource owner, string name) : base(owner, name)
				{
					_owner = owner;
				}

				// The view's table alone in a data set, as a data source control's view hands it out.
				protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
				{
					DataSet set = new DataSet();
					set.Tables.Add(_owner.GetHierarchicalDataSet().Tables[Name].Copy());
					return set.Tables[0].DefaultView;
				}
			}
		}

		/// <summary>The web project the grid's page belongs to: its folder is the program's folder.</summary>
		private class SampleWebApplication : IWebApplication, IProjectItem
		{
			private readonly string _path;

			public SampleWebApplication(string path)
			{
				_path = path;
			}

			public IProjectItem RootProjectItem { get { return this; } }
			public IProjectItem GetProjectItemFromUrl(string appRelativeUrl) { return null; }
			public System.Configuration.Configuration OpenWebConfiguration(bool isReadOnly) { return null; }
			public object GetService(Type serviceType) { return null; }
			public string AppRelativeUrl { get { return "~/"; } }
			public string Name { get { return "http://localhost/Sample"; } }
			public IProjectItem Parent { get { return null; } }
			public string PhysicalPath { get { return _path; } }
		}
	}
}
