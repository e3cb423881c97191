using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NorroRa.WebUI.Editor;
using NorroRa.WebUI.WebGrid;
using NorroRa.WebUI.WebGrid.Chart;
using NorroRa.WebUI.WebGrid.ChartEngine;
using NorroRa.WebUI.WebGrid.Editor;
using NorroRa.WebUI.WebGrid.Editor.Dialogs;
using Xunit;

namespace NorroRa.Tests
{
	/// <summary>The editor's pivot chart pages, DataSourceAdvanced and the Cache/PerformanceTuning/CustomEditors links (010).</summary>
	public class EditorChartPagesTests
	{
		// Opens the editor from the program's form on its grid (at the page the dialog type names), runs
		// the job on the Quick Start once the editor shows, then closes it with OK.
		private static void RunEditor(Form1 program, Action<QuickStart> job, WebGridDesigner.DialogType dialog = WebGridDesigner.DialogType.QuickStart)
		{
			// OpenEditor blocks in a modal loop, so the job runs from a timer on the same UI
			// thread. Exceptions are kept in this variable and rethrown after the dialog returns.
			Exception failure = null;
			Timer timer = new Timer { Interval = 300 };
			timer.Tick += delegate
			{
				GlobalDesigner host = Application.OpenForms.OfType<GlobalDesigner>().FirstOrDefault();
				if (host == null) return;
				// Disposed before the job runs, so the job runs once even when it takes longer
				// than the 300 ms interval.
				timer.Dispose();
				// The Quick Start is the first control on the first tab page.
				try { job((QuickStart)host.ContentTab.TabPages[0].Controls[0]); }
				catch (Exception e) { failure = e; }
				// Set even after a failure so the modal loop always ends; the OK result is also
				// what applies the edits to the grid.
				host.DialogResult = DialogResult.OK;
			};
			timer.Start();
			Assert.Equal(DialogResult.OK, program.OpenEditor(dialog));
			if (failure != null) throw new Exception("editor job failed", failure);
		}

		// Shows a page as a Quick Start link naming it (its Tag) does.
		private static T Open<T>(QuickStart quickStart) where T : UserControl
		{
			LinkLabel link = new LinkLabel();
			// The page is picked by the link's Tag, which holds the page's type name.
			link.Tag = typeof(T).Name;
			Helper.ShowDialog(quickStart, link, quickStart.ComponentSite, quickStart.Designer);
			return (T)quickStart.GetDialogByName(typeof(T).Name);
		}

		private static IEnumerable<Control> All(Control root)
		{
			foreach (Control child in root.Controls)
			{
				yield return child;
				foreach (Control grandChild in All(child)) yield return grandChild;
			}
		}

		private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				yield return node;
				foreach (TreeNode child in Nodes(node.Nodes)) yield return child;
			}
		}

		/// <summary>
		/// Renders a fixed two-row table with the grid's chart settings. Every fourth pixel in each
		/// direction is sampled, so a 400 × 300 image gives 100 × 75 = 7500 values. A settings
		/// change that alters the image changes the string.
		/// </summary>
		private static string ChartPixels(WebGrid grid)
		{
			DataTable data = new DataTable();
			data.Columns.Add("Region", typeof(string));
			data.Columns.Add("Amount", typeof(double));
			data.Rows.Add("North", 10d);
			data.Rows.Add("South", 30d);
			ChartConfig config = new ChartConfig(grid.ChartSettings);
			config.ChartCategoryCollection.Add(new ChartField("Region"));
			config.ChartDataCollection.Add(new ChartDataField("Amount", ChartAggregateFunction.Sum));
			using (Bitmap bitmap = new ChartEngine().GenerateChartImage(config, data))
			{
				System.Text.StringBuilder pixels = new System.Text.StringBuilder();
				for (int x = 0; x < bitmap.Width; x += 4)
					for (int y = 0; y < bitmap.Height; y += 4)
						pixels.Append(bitmap.GetPixel(x, y).ToArgb());
				return pixels.ToString();
			}
		}

		[Fact]
		public void PivotChartingOpensEveryTreePageAndAChangeReachesTheGridAndItsChart()
		{
			using (Form1 program = new Form1())
			{
				// Captured before editing so the final comparison shows the chart changed.
				string before = ChartPixels(program._grid);
				RunEditor(program, quickStart =>
				{
					PivotCharting pivot = (PivotCharting)quickStart.GetDialogByName("PivotCharting");
					TreeView tree = All(pivot).OfType<TreeView>().Single();
					CheckBox allow = All(pivot.GetDialogByName("ChartGeneral")).OfType<CheckBox>().Single();
					Assert.False(allow.Checked);
					allow.Checked = true;
					// ToList takes the nodes before selection starts, so the recursive walk is not
					// read while nodes are being selected.
					foreach (TreeNode node in Nodes(tree.Nodes).ToList())
					{
						tree.SelectedNode = node;
						// Each tree node's Name is the name of the page it shows.
						Assert.True(pivot.GetDialogByName(node.Name).Visible, node.Name);
					}
					tree.SelectedNode = Nodes(tree.Nodes).First(n => n.Name == "ChartLegend");
					UserControl legend = pivot.GetDialogByName("ChartLegend");
					Assert.True(All(legend).OfType<RadioButton>().Single(r => r.Text == "Right").Checked);
					All(legend).OfType<RadioButton>().Single(r => r.Text == "Left").Checked = true;

					// A value with two names is offered once, under one name: the chart type drop-down and the Fill Type options.
					PropertyDescriptor chartType = TypeDescriptor.GetProperties(All(pivot.GetDialogByName("ChartGeneral")).OfType<PropertyGrid>().Single().SelectedObject)["ChartType"];
					Assert.Equal(new[] { "Column", "Bar", "Line", "SmoothLine", "StepLine", "Area", "Pie", "Doughnut", "Point", "Pie3D", "Polar" },
						chartType.Converter.GetStandardValues().Cast<object>().Select(chartType.Converter.ConvertToString));
					// XYScatter shares a value with Point, so it is shown as "Point" and offered
					// only once.
					Assert.Equal("Point", chartType.Converter.ConvertToString(ChartType.XYScatter));
					RadioButton[] fillTypes = All(pivot.GetDialogByName("ChartBar")).OfType<RadioSelector>().First(r => r._featureItem.PropertyName == "ChartFillType")
						.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<RadioButton>()).ToArray();
					Assert.Equal(new[] { "ColorFillStyle", "GradientFillStyle", "HatchFillStyle", "ImageFillStyle" }, fillTypes.Select(r => r.Text));
					Assert.Equal("ColorFillStyle", fillTypes.Single(r => r.Checked).Text);
				}, WebGridDesigner.DialogType.PivotChart);
				// These changes reach the grid only after the editor closes with OK.
				Assert.True(program._grid.AllowPivotCharting);
				Assert.Equal(DockStyle.Left, program._grid.ChartSettings.LegendSettings.Dock);
				Assert.NotEqual(before, ChartPixels(program._grid));
			}
		}

		[Fact]
		public void DataSourceAdvancedShowsAndSetsTheClientBinding()
		{
			using (Form1 program = new Form1())
			{
				// Preset so the page is shown to read the existing URL, not a default.
				program._grid.ClientBindingSettings.ServiceUrl = "Old.asmx";
				RunEditor(program, quickStart =>
				{
					DataSourceAdvanced page = Open<DataSourceAdvanced>(quickStart);
					RadioButton client = All(page).OfType<RadioButton>().Single(r => r.Name == "_clientMode");
					TextBox url = All(page).OfType<TextBox>().Single(t => t.Name == "_serviceUrl");
					Assert.False(client.Checked);
					Assert.Equal("Old.asmx", url.Text);
					client.Checked = true;
					All(page).OfType<RadioButton>().Single(r => r.Name == "_webService").Checked = true;
					url.Text = "Orders.asmx";
				});
				Assert.Equal(BindingMode.ClientSide, program._grid.BindingOperationMode);
				Assert.Equal(ClientDataSourceType.WebService, program._grid.ClientBindingSettings.DataSourceType);
				Assert.Equal("Orders.asmx", program._grid.ClientBindingSettings.ServiceUrl);
			}
		}

		[Fact]
		public void QuickStartCacheCustomEditorsAndPerformanceLinksOpenTheirPages()
		{
			using (Form1 program = new Form1())
			{
				WebGridCustomEditor kept = new WebGridCustomEditor();
				kept.Name = "Kept";
				program._grid.CustomEditors.Add(kept);
				RunEditor(program, quickStart =>
				{
					// Links are matched by Tag; exactly three must be present.
					LinkLabel[] links = All(quickStart).OfType<LinkLabel>().Where(l => new[] { "Cache", "CustomEditors", "PerformanceTuning" }.Contains(l.Tag)).ToArray();
					Assert.Equal(3, links.Length);
					foreach (LinkLabel link in links)
					{
						Helper.ShowDialog(quickStart, link, quickStart.ComponentSite, quickStart.Designer);
						Assert.True(quickStart.GetDialogByName((string)link.Tag).Visible);
					}
					UserControl cache = quickStart.GetDialogByName("Cache");
					CheckBox autoCaching = All(cache).OfType<CheckBox>().First();
					Assert.True(autoCaching.Checked);
					autoCaching.Checked = false;
					All(cache).OfType<ComboBox>().Single().SelectedItem = "Session";
					Assert.Equal("High", All(quickStart.GetDialogByName("PerformanceTuning")).OfType<ComboBox>().Single().SelectedItem);
					UserControl editors = quickStart.GetDialogByName("CustomEditors");
					Assert.Equal("Kept", All(editors).OfType<ListBox>().Single().Items.Cast<Nevron.UI.WinForm.Controls.NListBoxItem>().Select(i => i.Text).Single());
					All(editors).OfType<Button>().Single(b => b.Text == "Add").PerformClick();
				});
				Assert.False(program._grid.AllowAutoDataCaching);
				Assert.Equal(CacheStorage.Session, program._grid.DataCacheStorage);
				// With one editor already present, Add creates "CustomEditor2".
				Assert.Equal(new[] { "Kept", "CustomEditor2" }, program._grid.CustomEditors.Cast<WebGridCustomEditor>().Select(e => e.Name).ToArray());
			}
		}
	}
}
