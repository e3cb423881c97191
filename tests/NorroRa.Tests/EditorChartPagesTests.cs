using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.ComponentModel.Design;
using System.Reflection;
using System.Runtime.Serialization;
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
		// A grid as the program's form makes it, with its designer. Mono's BaseDataListDesigner is not
		// implemented (constructor, Dispose): the designer gets its component as Initialize gives it.
		private static WebGridDesigner Designer(WebGrid grid)
		{
			WebGridDesigner designer = (WebGridDesigner)FormatterServices.GetUninitializedObject(typeof(WebGridDesigner));
			GC.SuppressFinalize(designer);
			typeof(ComponentDesigner).GetField("_component", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(designer, grid);
			return designer;
		}

		// Opens the editor on the grid, runs the job on the shown Quick Start and closes it with OK.
		private static void RunEditor(WebGrid grid, Action<QuickStart> job)
		{
			Exception failure = null;
			using (WebGridEditor editor = new WebGridEditor(grid, Designer(grid)))
			{
				GlobalDesigner form = (GlobalDesigner)typeof(WebGridEditor).GetField("_designer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
				form.Shown += delegate
				{
					try { job((QuickStart)form.ContentTab.TabPages[0].Controls[0]); }
					catch (Exception e) { failure = e; }
					form.DialogResult = DialogResult.OK;
				};
				// The changes are applied first; the last step, Visual Studio redrawing the grid, is not
				// implemented by Mono unless the program's designer patches are in place.
				try { Assert.Equal(DialogResult.OK, editor.Show()); }
				catch (NotImplementedException) { }
			}
			if (failure != null) throw new Exception("editor job failed", failure);
		}

		// Shows a page as a Quick Start link naming it (its Tag) does.
		private static T Open<T>(QuickStart quickStart) where T : UserControl
		{
			LinkLabel link = new LinkLabel();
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
			WebGrid grid = new WebGrid();
			string before = ChartPixels(grid);
			RunEditor(grid, quickStart =>
			{
				PivotCharting pivot = Open<PivotCharting>(quickStart);
				TreeView tree = All(pivot).OfType<TreeView>().Single();
				ChartGeneral general = (ChartGeneral)pivot.GetDialogByName("ChartGeneral");
				Assert.False(All(general).OfType<CheckBox>().Single().Checked);
				All(general).OfType<CheckBox>().Single().Checked = true;
				foreach (TreeNode node in Nodes(tree.Nodes).ToList())
				{
					tree.SelectedNode = node;
					Assert.True(pivot.GetDialogByName(node.Name).Visible, node.Name);
				}
				tree.SelectedNode = Nodes(tree.Nodes).First(n => n.Name == "ChartLegend");
				UserControl legend = pivot.GetDialogByName("ChartLegend");
				Assert.True(All(legend).OfType<RadioButton>().Single(r => r.Text == "Right").Checked);
				All(legend).OfType<RadioButton>().Single(r => r.Text == "Left").Checked = true;
			});
			Assert.True(grid.AllowPivotCharting);
			Assert.Equal(DockStyle.Left, grid.ChartSettings.LegendSettings.Dock);
			Assert.NotEqual(before, ChartPixels(grid));
		}

		[Fact]
		public void DataSourceAdvancedShowsAndSetsTheClientBinding()
		{
			WebGrid grid = new WebGrid();
			grid.ClientBindingSettings.ServiceUrl = "Old.asmx";
			RunEditor(grid, quickStart =>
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
			Assert.Equal(BindingMode.ClientSide, grid.BindingOperationMode);
			Assert.Equal(ClientDataSourceType.WebService, grid.ClientBindingSettings.DataSourceType);
			Assert.Equal("Orders.asmx", grid.ClientBindingSettings.ServiceUrl);
		}

		[Fact]
		public void QuickStartCacheCustomEditorsAndPerformanceLinksOpenTheirPages()
		{
			WebGrid grid = new WebGrid();
			WebGridCustomEditor kept = new WebGridCustomEditor();
			kept.Name = "Kept";
			grid.CustomEditors.Add(kept);
			RunEditor(grid, quickStart =>
			{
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
			Assert.False(grid.AllowAutoDataCaching);
			Assert.Equal(CacheStorage.Session, grid.DataCacheStorage);
			Assert.Equal(new[] { "Kept", "CustomEditor2" }, grid.CustomEditors.Cast<WebGridCustomEditor>().Select(e => e.Name).ToArray());
		}
	}
}
