using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using DataDynamics.ActiveReports.Export.Text;
using NorroRa.WebUI.WebGrid;
using Xunit;

namespace NorroRa.Tests
{
	/// <summary>WebGrid export: ExportGrid and the Export callback on the sample site, and the report rules.</summary>
	public class ExportTests
	{
		private static readonly string Site = (Environment.GetEnvironmentVariable("NORRORA_SITE_URL") ?? "http://127.0.0.1:8080/").TrimEnd('/') + "/";

		private static string Post(string page, string form)
		{
			using (WebClient client = new WebClient())
			{
				client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
				client.Headers[HttpRequestHeader.UserAgent] = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";
				return client.UploadString(Site + page, form);
			}
		}

		private static string Fetch(string url, string format)
		{
			using (WebClient client = new WebClient())
			{
				byte[] file = client.DownloadData(new Uri(new Uri(Site), url));
				// The PDF text is Latin-1 in its content stream; the TIFF text is drawn, so its header is read and then
				// its first page's pixel rows that are not blank, a letter each: '-' for a rule, 't' for a row with text.
				return format == "tiff" ? Encoding.ASCII.GetString(file, 0, 4) + Rows(file) : Encoding.GetEncoding(28591).GetString(file);
			}
		}

		private static string Rows(byte[] tiff)
		{
			StringBuilder rows = new StringBuilder();
			using (Bitmap page = new Bitmap(new MemoryStream(tiff)))
				for (int y = 0; y < page.Height; y++)
				{
					int dark = 0;
					for (int x = 0; x < page.Width; x++)
						if (page.GetPixel(x, y).GetBrightness() < 0.5f)
							dark++;
					if (dark > 0)
						rows.Append(dark > page.Width / 2 ? '-' : 't');
				}
			return rows.ToString();
		}

		// The page's button calls WebGrid.ExportGrid(DynARInfo) with the chosen format.
		[Theory]
		[InlineData("excel", ".xls", "ss:Type=\"String\">Chai<")]
		[InlineData("html", ".html", ">Chai</td>")]
		[InlineData("pdf", ".pdf", "(Chai) Tj")]
		[InlineData("rtf", ".rtf", "Chai\\cell")]
		[InlineData("text", ".txt", "Chai")]
		[InlineData("tiff", ".tif", "II*\0")]
		public void ExportButtonWritesTheGridInEachFormat(string format, string extension, string expected)
		{
			string reply = Post("WebGridExport.aspx", "__VIEWSTATE=&ExportFormat=" + format + "&ExportButton=Export");
			int start = reply.IndexOf("href=\"", reply.IndexOf("id=\"ExportResult\"")) + 6;
			string url = reply.Substring(start, reply.IndexOf('"', start) - start);
			Assert.EndsWith(extension, url);
			string file = Fetch(url, format);
			Assert.Contains(expected, file);
			if (format != "tiff")
			{
				Assert.Contains("Region : East", file);
				Assert.Contains("Products", file);
			}
			else
			{
				// Text above the first rule (the title) and under it (captions, rows and sums), not the rules alone.
				Assert.Matches("^II\\*\0t+-.*t", file);
			}
			Assert.Contains("<span id=\"Raised\">Export PrepareExportExecute</span>", reply);
		}

		// The client's Export action comes back with the URL of the written file.
		[Fact]
		public void ExportCallbackRepliesWithTheFileUrl()
		{
			string request = "$islt;request id=\"WebGrid1\" action=\"Export\" tblName=\"Products\" exportType=\"html\" exportOrientation=\"Portrait\"/>";
			string reply = Post("WebGridExport.aspx", "wgr=" + Uri.EscapeDataString(request));
			Assert.Contains("<action>Export</action>", reply);
			Assert.Contains("<status>Ok</status>", reply);
			int start = reply.IndexOf("<outputFile>") + "<outputFile>".Length;
			string url = reply.Substring(start, reply.IndexOf("</outputFile>") - start);
			Assert.Contains("/TempReports/WGridRpt", url);
			string html = Fetch(url, "html");
			Assert.Contains("<title>Dynamic Report - Grid - .NET</title>", html);
			Assert.Contains("Tofu", html);
		}

		private static DataSet Orders()
		{
			DataTable table = new DataTable("Products");
			table.Columns.Add("Region");
			table.Columns.Add("Product");
			table.Columns.Add("Qty", typeof(int));
			table.Rows.Add("West", "Tofu", 5);
			table.Rows.Add("East", "Chai", 10);
			table.Rows.Add("East", "Chang", 20);
			// Marked as already converted, so the report reads these rows rather than the grid's.
			((Hashtable)table.ExtendedProperties)["IsConverted"] = "true";
			DataSet set = new DataSet("Orders");
			set.Tables.Add(table);
			return set;
		}

		// Groups come sorted, each with its header and its subtotal; the grand total closes the report.
		[Fact]
		public void ReportGroupsRowsWithSubtotalsAndGrandTotal()
		{
			DynARInfo info = new DynARInfo("text", Path.GetTempPath());
			info.DisablePaging = true;
			Assert.Equal("Product Qty Region : East Chai 10 Chang 20 30 Region : West Tofu 5 5 35", ReportWords(info));
		}

		// The page total sits in the page footer beside the group subtotals, which keep their own sums.
		[Fact]
		public void PageTotalLeavesTheGroupSubtotals()
		{
			DynARInfo info = new DynARInfo("text", Path.GetTempPath());
			info.IsAlwaysShowTotalPage = true;
			Assert.EndsWith("Region : West Tofu 5 5 35 35 1", ReportWords(info));
		}

		// A header font given as a FontInfo becomes the caption's style.
		[Fact]
		public void HeaderFontMayBeAFontInfo()
		{
			DynARInfo info = new DynARInfo("text", Path.GetTempPath());
			System.Web.UI.WebControls.FontInfo font = new System.Web.UI.WebControls.Style().Font;
			font.Name = "Arial";
			info.DynFonts = new DynARFonts(null, null, font, null, null, null, null, null, null);
			Assert.Contains("Region : East Chai 10", ReportWords(info));
		}

		// A default orientation prints portrait: across the paper's width, less the margins.
		[Fact]
		public void DefaultOrientationPrintsAcrossThePapersWidth()
		{
			DynARInfo info = new DynARInfo("text", Path.GetTempPath());
			info.DynPageOrientation = PageOrientation.Default;
			GridReport report = new GridReport(Orders(), ReportTable(), null, info);
			Assert.Equal(report.PageSettings.PaperWidth - report.PageSettings.Margins.Left - report.PageSettings.Margins.Right, report.PrintWidth);
		}

		private static string ReportWords(DynARInfo info)
		{
			GridReport report = new GridReport(Orders(), ReportTable(), null, info);
			report.Run();
			string file = Path.Combine(Path.GetTempPath(), info.ReportName);
			new TextExport().Export(report.Document, file);
			string[] lines = File.ReadAllLines(file);
			File.Delete(file);

			List<string> words = new List<string>();
			foreach (string line in lines)
				words.AddRange(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
			return string.Join(" ", words);
		}

		private static WebGridTable ReportTable()
		{
			WebGrid grid = new WebGrid();
			grid.LayoutSettings.Culture = System.Globalization.CultureInfo.InvariantCulture;
			WebGridTable table = grid.RootTable;
			foreach (string member in new[] { "Region", "Product", "Qty" })
			{
				WebGridColumn column = new WebGridColumn();
				column.Name = column.DataMember = column.Caption = member;
				table.Columns.Add(column);
			}
			table.DataMember = "Products";
			table.Caption = "Orders";
			table.GroupTotalVisible = true;
			table.ColumnFooters = ColumnVisibility.Yes;
			table.Columns.GetNamedItem("Qty").AggregateFunction = AggregateFunctions.Sum;
			table.GroupedColumns.Add(new WebGridGroup("Region", SortOrder.Ascending));
			return table;
		}

		[Fact]
		public void SummaryFunctionFollowsTheColumnAggregate()
		{
			Assert.Equal(DataDynamics.ActiveReports.SummaryFunc.Avg, SummaryFunctionMapper.GetSummaryFunction(AggregateFunctions.Average));
			Assert.Equal(DataDynamics.ActiveReports.SummaryFunc.Count, SummaryFunctionMapper.GetSummaryFunction(AggregateFunctions.Count));
			Assert.Equal(DataDynamics.ActiveReports.SummaryFunc.Max, SummaryFunctionMapper.GetSummaryFunction(AggregateFunctions.Max));
			Assert.Equal(DataDynamics.ActiveReports.SummaryFunc.Min, SummaryFunctionMapper.GetSummaryFunction(AggregateFunctions.Min));
			Assert.Equal(DataDynamics.ActiveReports.SummaryFunc.Sum, SummaryFunctionMapper.GetSummaryFunction(AggregateFunctions.Custom));
		}

		// The report file name always carries the current type's extension; an unknown type takes the custom one.
		[Fact]
		public void ReportNameFollowsTheReportType()
		{
			DynARInfo info = new DynARInfo("PDF", "reports/");
			Assert.StartsWith("WGridRpt", info.ReportName);
			Assert.EndsWith(".pdf", info.ReportName);
			info.ReportType = "Excel";
			Assert.EndsWith(".xls", info.ReportName);
			info.ReportTypeExtension = "DOC";
			info.ReportType = "word";
			Assert.EndsWith(".doc", info.ReportName);
			Assert.Equal(1, info.ReportName.Split('.').Length - 1);
		}
	}
}
