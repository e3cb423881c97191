using System;
using System.Collections;
using System.Data;
using System.Web;
using System.IO;
using System.Net;
using System.Web.UI;
using NorroRa.WebUI.WebGrid;
using Xunit;

namespace NorroRa.Tests
{
	/// <summary>WebGrid (005): a bound grid renders its rows; the rules the render rests on.</summary>
	public class WebGridRenderTests
	{
		private static readonly string Site = (Environment.GetEnvironmentVariable("NORRORA_SITE_URL") ?? "http://127.0.0.1:8080/").TrimEnd('/') + "/";

		/// <summary>A grid that runs its own Init, Load and PreRender (the page lifecycle) with no page.</summary>
		private class LifecycleGrid : WebGrid
		{
			public LifecycleGrid(DataSet data)
			{
				ID = "G1";
				// With no page there is no cache or session to keep the data in.
				AllowAutoDataCaching = false;
				InitializeDataSource += delegate(object s, DataSourceEventArgs e) { e.DataSource = data; };
				DataSource = data;
			}

			/// <summary>
			/// On a page made in memory: Init's part that needs no request (the licence state, the
			/// client id, the callback handler), then Load (InitializeLayout, InitializeDataSource,
			/// DataBind). PreRender only registers the page's client scripts, which need a request.
			/// </summary>
			public void RunLifecycle()
			{
				new Page().Controls.Add(this);
				AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
				AppDomain.CurrentDomain.SetData(".appVPath", "/");
				HttpRequest request = new HttpRequest("WebGrid.aspx", "http://localhost/WebGrid.aspx", "");
				request.Browser = new HttpBrowserCapabilities { Capabilities = new Hashtable { { "browser", "IE" }, { "majorversion", "6" }, { "version", "6.0" } } };
				HttpContext.Current = new HttpContext(request, new HttpResponse(new StringWriter()));
				EnsureLicense();
				OnLoad(EventArgs.Empty);
			}

			/// <summary>What Render writes past the licence gate for an IE 5+ browser.</summary>
			public string RenderPastGate()
			{
				return new GridRenderer(this).Render2();
			}

			public string RenderControl()
			{
				StringWriter text = new StringWriter();
				Render(new HtmlTextWriter(text));
				return text.ToString();
			}
		}

		private static DataSet Shop()
		{
			DataSet data = new DataSet("Shop");
			DataTable customers = data.Tables.Add("Customers");
			customers.Columns.Add("CustomerID", typeof(int));
			customers.Columns.Add("Name");
			customers.Columns.Add("City");
			customers.Rows.Add(1, "Alfreds", "Berlin");
			customers.Rows.Add(2, "Chop-suey", "Bern");
			customers.Rows.Add(3, "Bottom-Dollar", "Berlin");
			DataTable orders = data.Tables.Add("Orders");
			orders.Columns.Add("OrderID", typeof(int));
			orders.Columns.Add("CustomerID", typeof(int));
			orders.Rows.Add(10, 1);
			orders.Rows.Add(11, 1);
			orders.Rows.Add(12, 3);
			data.Relations.Add("CustomerOrders", customers.Columns["CustomerID"], orders.Columns["CustomerID"]);
			return data;
		}

		private static LifecycleGrid BoundGrid(Action<LifecycleGrid> layout)
		{
			LifecycleGrid grid = new LifecycleGrid(Shop());
			grid.RetrieveHierarchicalStructure();
			if (layout != null)
				layout(grid);
			grid.RunLifecycle();
			return grid;
		}

		// The job: a bound grid that has run its lifecycle renders its captions and every row's values;
		// a format condition added to the table gives the matching rows' cells its style rule.
		[Fact]
		public void BoundGridRendersItsRows()
		{
			LifecycleGrid grid = BoundGrid(g =>
			{
				WebGridFormatCondition berlin = new WebGridFormatCondition();
				berlin.Name = "InBerlin";
				berlin.ColumnMember = "City";
				berlin.ConditionText = "Berlin";
				berlin.FormatStyle.BackColor = System.Drawing.Color.Yellow;
				g.RootTable.FormatConditions.Add(berlin);
			});
			string html = grid.RenderPastGate();
			Assert.Equal(3, grid.RootTable.Rows.Count);
			foreach (string value in new[] { "CustomerID", "Name", "City", "Alfreds", "Chop-suey", "Bottom-Dollar", "Bern" })
				Assert.Contains(value, html);
			Assert.Contains("wg_init", html);
			Assert.Contains("G1_VS", html);
			// Two of the three customers live in Berlin: their three cells each carry the rule.
			Assert.Equal(6, System.Text.RegularExpressions.Regex.Matches(html, "class='[^']*G1-Customers-InBerlin").Count);
			Assert.Contains("width:18px;", html);
		}

		// A hidden filter bar hides its row in the row's one style attribute.
		[Fact]
		public void HiddenFilterBarHidesTheFilterRow()
		{
			string html = BoundGrid(g =>
			{
				g.LayoutSettings.AllowFilter = Filter.Yes;
				g.LayoutSettings.FilterBarVisible = false;
			}).RenderPastGate();
			Assert.Matches("<tr type='FilterRow' style='height:[^']*;display:none'>", html);
		}

		// An untouched table style is empty, so the table's headers take the layout's header style.
		[Fact]
		public void TablesWithoutTheirOwnStyleTakeTheLayoutsStyle()
		{
			LifecycleGrid grid = BoundGrid(g => g.LayoutSettings.HeaderStyle.BackColor = System.Drawing.Color.Red);
			string html = grid.RenderPastGate();
			Assert.Contains("class='G1-Header'", html);
			Assert.DoesNotContain("G1-Header-Customers", html);
		}

		// The licence stays in force: an unlicensed grid writes its notice and no rows.
		[Fact]
		public void UnlicensedGridRendersOnlyTheNotice()
		{
			string html = BoundGrid(null).RenderControl();
			Assert.Contains("Unlicensed version", html);
			Assert.DoesNotContain("Alfreds", html);
		}

		// Sorting and grouping: rows come sorted and fall under one group row per value.
		[Fact]
		public void SortedAndGroupedRowsFollowTheLayout()
		{
			LifecycleGrid sorted = BoundGrid(g => g.RootTable.SortedColumns.Add(new WebGridGroup("Name", NorroRa.WebUI.WebGrid.SortOrder.Descending)));
			Assert.Equal("Chop-suey", sorted.RootTable.Rows[0].Cells[1].Text);
			string html = sorted.RenderPastGate();
			Assert.True(html.IndexOf("Chop-suey") < html.IndexOf("Alfreds"));

			LifecycleGrid grouped = BoundGrid(g => g.RootTable.GroupedColumns.Add(new WebGridGroup("City", NorroRa.WebUI.WebGrid.SortOrder.Ascending)));
			WebGridRowCollection groups = grouped.RootTable.Rows;
			Assert.Equal(2, groups.Count);
			Assert.Equal(RowType.GroupHeader, groups[0].Type);
			Assert.Equal("Berlin", groups[0].Cells[0].Text);
			Assert.Equal(2, groups[0].Children.Count);
			// A group row's record rows sit in well-formed indent cells.
			Assert.Contains("<td style='width: 16px' >&nbsp;</td>", grouped.RenderPastGate());

			// The grouped column's sort entry is dropped, and the sort entry after it still marks its column.
			LifecycleGrid both = BoundGrid(g =>
			{
				g.RootTable.GroupedColumns.Add(new WebGridGroup("City", NorroRa.WebUI.WebGrid.SortOrder.Ascending));
				g.RootTable.SortedColumns.Add(new WebGridGroup("City", NorroRa.WebUI.WebGrid.SortOrder.Ascending));
				g.RootTable.SortedColumns.Add(new WebGridGroup("Name", NorroRa.WebUI.WebGrid.SortOrder.Descending));
			});
			Assert.Contains("isSorted='True' sortOrder='Descending'", both.RenderPastGate());
		}

		// A filter keeps only the matching rows.
		[Fact]
		public void FilteredColumnKeepsMatchingRows()
		{
			LifecycleGrid grid = BoundGrid(g =>
			{
				WebGridFilter filter = new WebGridFilter();
				filter.ColumnMember = "City";
				filter.FilterType = ColumnFilterType.EqualTo;
				filter.FilterText = "Bern";
				g.RootTable.FilteredColumns.Add(filter);
			});
			Assert.Equal(1, grid.RootTable.Rows.Count);
			Assert.Equal("Chop-suey", grid.RootTable.Rows[0].Cells[1].Text);
		}

		// Child rows: the key a parent row renders leads the child bind to that parent's rows only.
		[Fact]
		public void ChildTableBindsTheParentRowsChildren()
		{
			LifecycleGrid grid = BoundGrid(g => g.LayoutSettings.Hierarchical = true);
			WebGridTable orders = grid.RootTable.ChildTables[0];
			Assert.Equal("Orders", orders.DataMember);
			Assert.Equal(2, orders.Columns.Count);
			string key = grid.callbackHandler.GetRelationNames(grid.RootTable, grid.RootTable.Rows[0]);
			WebGridRowCollection rows = orders.GetRowCollection("1_0", key, "", "0");
			Assert.Equal(2, rows.Count);
			Assert.Same(rows, orders.FindRowCollection(key));
		}

		// The layout and the tables' structure come back from their files.
		[Fact]
		public void LayoutAndTablesStructureRoundTripThroughFiles()
		{
			LifecycleGrid grid = BoundGrid(g =>
			{
				g.LayoutSettings.AlternatingColors = true;
				g.RootTable.GroupedColumns.Add(new WebGridGroup("City", NorroRa.WebUI.WebGrid.SortOrder.Descending));
				g.RootTable.PreviewRowSettings.DataMember = "Name";
				g.RootTable.Columns[1].MaxHeight = System.Web.UI.WebControls.Unit.Pixel(40);
				g.RootTable.Columns[0].Name = "Key";
				g.RootTable.Columns[0].DataFormatString = "{0:d}";
				g.RootTable.Columns[0].AllowMultiLine = true;
				g.RootTable.Columns[0].WebComboID = "WebCombo1";
				g.RootTable.Columns[0].ValueList.Prompt = "Pick a key";
			});
			string layoutFile = Path.GetTempFileName(), tablesFile = Path.GetTempFileName();
			grid.SaveLayout(layoutFile);
			grid.SaveTablesStructure(tablesFile);
			WebGrid loaded = new WebGrid();
			loaded.LoadLayout(layoutFile);
			loaded.LoadTablesStructure(tablesFile);
			File.Delete(layoutFile);
			File.Delete(tablesFile);
			Assert.True(loaded.LayoutSettings.AlternatingColors);
			// The tables keep their settings' defaults, both as made and as loaded.
			foreach (WebGridTable table in new[] { grid.RootTable, loaded.RootTable })
			{
				Assert.True(table.AlternatingColors && table.AutomaticSort && table.AutomaticFilter);
				Assert.Equal(GroupMode.Collapsed, table.GroupMode);
				Assert.Equal(-1, table.RowHeaderWidth);
			}
			Assert.Equal(3, loaded.RootTable.Columns.Count);
			Assert.Equal("City", loaded.RootTable.GroupedColumns[0].ColumnMember);
			Assert.Equal(NorroRa.WebUI.WebGrid.SortOrder.Descending, loaded.RootTable.GroupedColumns[0].SortOrder);
			Assert.Equal("Name", loaded.RootTable.PreviewRowSettings.DataMember);
			Assert.Equal(System.Web.UI.WebControls.Unit.Pixel(40), loaded.RootTable.Columns[1].MaxHeight);
			WebGridColumn key = loaded.RootTable.Columns[0];
			Assert.Equal("Key|{0:d}|True|WebCombo1|Pick a key", key.Name + "|" + key.DataFormatString + "|" + key.AllowMultiLine + "|" + key.WebComboID + "|" + key.ValueList.Prompt);
			Assert.Equal("City", loaded.RootTable.GroupedColumns[0].Clone().ColumnMember);
			Assert.Equal("Orders", loaded.RootTable.ChildTables[0].DataMember);
		}

		// A column set cell follows its member from one column to another.
		[Fact]
		public void ColumnSetCellFollowsItsColumnMember()
		{
			LifecycleGrid grid = BoundGrid(null);
			WebGridColumnSet set = new WebGridColumnSet();
			grid.RootTable.ColumnSets.Add(set);
			WebGridRowLayout cell = new WebGridRowLayout();
			set.Layout.Add(cell);
			cell.ColumnMember = "Name";
			Assert.Equal("Name", cell.Column.Name);
			cell.ColumnMember = "City";
			Assert.Equal("City", cell.Column.Name);
		}

		// An Export handler that returns false cancels the export, and the name it gives is the result.
		[Fact]
		public void ExportHandlerMayCancelAndNameTheOutput()
		{
			LifecycleGrid grid = BoundGrid(null);
			grid.Export += delegate(object sender, ExportEventArgs e) { e.OutputFileName = "Mine.html"; e.ReturnValue = false; };
			DynARInfo info = new DynARInfo("html", Path.GetTempPath());
			Assert.Equal("Mine.html", grid.ExportGrid(info));
			Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), info.ReportName)));
		}

		// A postback seen by a request on another thread is not this request's.
		[Fact]
		public void PostBackStateStaysWithItsRequestsThread()
		{
			IntersoftControls.SetPostBack(false);
			System.Threading.Thread other = new System.Threading.Thread(() =>
			{
				IntersoftControls.SetPostBack(true);
				IntersoftControls.SetPostBackGrid(new WebGrid());
			});
			other.Start();
			other.Join();
			Assert.False(IntersoftControls.IsPostBack);
			Assert.Null(IntersoftControls.PostBackGrid);
		}

		// A layout loaded from a stream keeps its grid line style and copies into another layout;
		// an unset column set grid line colour stays unset; a preview row's style is copied.
		[Fact]
		public void LayoutSettingsSurviveStreamsAndCopies()
		{
			WebGrid grid = new WebGrid();
			grid.LayoutSettings.GridLineStyle = System.Web.UI.WebControls.BorderStyle.Dashed;
			LayoutSet copy = new LayoutSet();
			copy.CopyFrom(BinaryRoundTrip.Copy(grid.LayoutSettings));
			Assert.Equal(System.Web.UI.WebControls.BorderStyle.Dashed, copy.GridLineStyle);
			Assert.True(BinaryRoundTrip.Copy(new ColumnSetSettings()).GridLineColor.IsEmpty);
			PreviewRowSettings preview = new PreviewRowSettings(), target = new PreviewRowSettings();
			preview.Style.BackColor = System.Drawing.Color.Red;
			target.CopyFrom(preview);
			Assert.Equal(System.Drawing.Color.Red, target.Style.BackColor);
		}

		// A bound grid table converts to a DataTable of its rows.
		[Fact]
		public void GridTableConvertsToDataTable()
		{
			LifecycleGrid grid = BoundGrid(null);
			DataTable table = (DataTable)WGridTableConvertManager.Convert(grid.RootTable, null, "DataTable", false);
			Assert.Equal(3, table.Rows.Count);
			Assert.Equal("Alfreds", table.Rows[0]["Name"]);
		}

		// The served page runs the whole ASP.NET lifecycle: the unlicensed notice is shown.
		[Fact]
		public void ServedPageShowsTheUnlicensedNotice()
		{
			using (WebClient client = new WebClient())
			{
				client.Headers[HttpRequestHeader.UserAgent] = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";
				string html = client.DownloadString(Site + "WebGrid.aspx");
				Assert.Contains("Unlicensed version", html);
			}
		}

		// A LoadChild callback through the served page answers with the parent row's child rows.
		[Fact]
		public void LoadChildCallbackRepliesWithTheParentsOrders()
		{
			string request = "$islt;request id=\"WebGrid1\" action=\"LoadChild\" tblName=\"Customers\" uniqueConstraints=\"\" parentPos=\"0\" position=\"0\">"
				+ "$islt;relNames>Customers$islb;0]$islt;/relNames>$islt;parentRelNames>$islt;/parentRelNames>$islt;/request>";
			using (WebClient client = new WebClient())
			{
				client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
				client.Headers[HttpRequestHeader.UserAgent] = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";
				string reply = client.UploadString(Site + "WebGrid.aspx", "wgr=" + Uri.EscapeDataString(request));
				Assert.Contains("<status>Ok</status>", reply);
				Assert.Contains("<rowCounts>2</rowCounts>", reply);
				Assert.Contains("<nobr>10</nobr>", reply);
				Assert.Contains("<nobr>11</nobr>", reply);
				Assert.DoesNotContain("<nobr>12</nobr>", reply);
			}
		}
	}
}
