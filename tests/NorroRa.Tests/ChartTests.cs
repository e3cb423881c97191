using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using NorroRa.WebUI.WebGrid;
using NorroRa.WebUI.WebGrid.Chart;
using Xunit;

namespace NorroRa.Tests
{
	public class ChartTests
	{
		/// <summary>
		/// Four rows: North 10 in 2001 and 10 in 2002, South 30 in 2001, and West in 2002 with no
		/// amount. The tests' expected numbers rest on these.
		/// </summary>
		private static DataTable Sales()
		{
			DataTable table = new DataTable("Sales");
			table.Columns.Add("Region", typeof(string));
			table.Columns.Add("Year", typeof(int));
			table.Columns.Add("Amount", typeof(double));
			table.Rows.Add("North", 2001, 10d);
			table.Rows.Add("North", 2002, 10d);
			table.Rows.Add("South", 2001, 30d);
			table.Rows.Add("West", 2002, DBNull.Value);
			return table;
		}

		/// <summary>
		/// The config gets the grid's chart settings and copies of its category, series and data
		/// fields, so the grid's collections must be filled first.
		/// </summary>
		private static ChartConfig Config(WebGrid grid, ChartType type, string series, ChartAggregateFunction function)
		{
			grid.ChartSettings.ChartType = type;
			grid.ChartCategoryCollection.Add(new ChartField("Region"));
			if (series != null) grid.ChartSeriesCollection.Add(new ChartField(series));
			grid.ChartDataCollection.Add(new ChartDataField("Amount", function));
			ChartConfig config = new ChartConfig(grid.ChartSettings);
			foreach (ChartField field in grid.ChartCategoryCollection) config.ChartCategoryCollection.Add(field);
			foreach (ChartField field in grid.ChartSeriesCollection) config.ChartSeriesCollection.Add(field);
			foreach (ChartDataField field in grid.ChartDataCollection) config.ChartDataCollection.Add(field);
			return config;
		}

		/// <summary>
		/// Counts only pixels that exactly match the colour, so anti-aliased edges and blended
		/// pixels are left out.
		/// </summary>
		private static int Count(Bitmap bitmap, Color color, int fromX, int toX)
		{
			int count = 0;
			for (int x = fromX; x < toX; x++)
				for (int y = 0; y < bitmap.Height; y++)
					if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb()) count++;
			return count;
		}

		[Fact]
		public void RetrieveChartDataAggregatesPerSeriesAndCategory()
		{
			DataTable data = Sales();
			Collection<DataTable> tables = ChartDataManager.RetrieveChartData(Config(new WebGrid(), ChartType.Column, "Year", ChartAggregateFunction.Sum), data);

			Assert.Equal(new[] { "2001", "2002" }, new[] { tables[0].TableName, tables[1].TableName });
			// With series by Year, each table holds one row per region in first-seen order (North,
			// South, West). West has no 2001 row and South has no 2002 row, so those points hold
			// DBNull rather than 0.
			DataRow north2001 = tables[0].Rows[0], west2001 = tables[0].Rows[2], south2002 = tables[1].Rows[1];
			Assert.Equal("North", north2001["Name"]);
			Assert.Equal(10d, north2001["Value"]);
			Assert.Equal("Sum", north2001["Aggregate"]);
			Assert.Equal(DBNull.Value, west2001["Value"]);
			Assert.Equal(DBNull.Value, south2002["Value"]);
			// The filter expression selects the grid rows behind the point.
			Assert.Single(data.Select((string)north2001["FilterExpression"]));

			// Pie slices: one table per category, its first row summed over the whole category.
			tables = ChartDataManager.RetrieveChartData(Config(new WebGrid(), ChartType.Pie, null, ChartAggregateFunction.Count), data);
			Assert.Equal(3, tables.Count);
			Assert.Equal("North", tables[0].TableName);
			// Count skips null amounts: North has two rows, giving 2. West's only amount is null,
			// giving 0.
			Assert.Equal(2d, tables[0].Rows[0]["Value"]);
			Assert.Equal(0d, tables[2].Rows[0]["Value"]);
		}

		[Fact]
		public void EngineDrawsColumnsAsHighAsTheirValues()
		{
			WebGrid grid = new WebGrid();
			ChartConfig config = Config(grid, ChartType.Column, null, ChartAggregateFunction.Sum);
			Color color = grid.ChartSettings.SeriesColorCollection.PredefinedCollection[0].ColorFillStyle.Color;
			DataTable data = Sales();
			data.Rows[3]["Amount"] = 40d;

			IChartEngine engine = new NorroRa.WebUI.WebGrid.ChartEngine.ChartEngine();
			using (Bitmap bitmap = engine.GenerateChartImage(config, data))
			{
				Assert.Equal(new Size(400, 300), bitmap.Size);
				// North 20, South 30, West 40: three columns side by side, each as high as its sum.
				int[] columns = new int[3];
				for (int x = 0; x < bitmap.Width; x++)
				{
					int height = Count(bitmap, color, x, x + 1);
					if (height > 0) columns[Math.Min(2, x * 3 / 300)] = Math.Max(columns[Math.Min(2, x * 3 / 300)], height);
				}
				// Expected ratios: 30 / 20 = 1.5 and 40 / 20 = 2.0, with a margin for rounding to
				// whole pixels.
				Assert.InRange(columns[1] / (double)columns[0], 1.4, 1.6);
				Assert.InRange(columns[2] / (double)columns[0], 1.9, 2.1);
			}
		}

		[Theory]
		[InlineData(ChartType.Pie)]
		[InlineData(ChartType.Doughnut)]
		[InlineData(ChartType.Line)]
		[InlineData(ChartType.Area)]
		[InlineData(ChartType.Bar)]
		[InlineData(ChartType.StepLine)]
		[InlineData(ChartType.SmoothLine)]
		[InlineData(ChartType.Point)]
		public void EngineDrawsEachChartTypeInTheSeriesColours(ChartType type)
		{
			WebGrid grid = new WebGrid();
			// Pie and doughnut take no series field; the other types split by Year, which gives
			// two series in the first two predefined colours.
			ChartConfig config = Config(grid, type, type == ChartType.Pie || type == ChartType.Doughnut ? null : "Year", ChartAggregateFunction.Sum);
			using (Bitmap bitmap = new NorroRa.WebUI.WebGrid.ChartEngine.ChartEngine().GenerateChartImage(config, Sales()))
			{
				ChartSeriesColorCollection colors = grid.ChartSettings.SeriesColorCollection.PredefinedCollection;
				Assert.True(Count(bitmap, colors[0].ColorFillStyle.Color, 0, bitmap.Width) > 20);
				Assert.True(Count(bitmap, colors[1].ColorFillStyle.Color, 0, bitmap.Width) > 20);
			}
		}

		[Fact]
		public void EngineAnswersATableWithNoRows()
		{
			ChartConfig config = Config(new WebGrid(), ChartType.Column, null, ChartAggregateFunction.Sum);
			// The series is still listed on the legend (docked right); the plot holds no column.
			using (Bitmap bitmap = new NorroRa.WebUI.WebGrid.ChartEngine.ChartEngine().GenerateChartImage(config, Sales().Clone()))
				Assert.Equal(0, Count(bitmap, config.ChartSettings.SeriesColorCollection.PredefinedCollection[0].ColorFillStyle.Color, 0, 250));
		}

		// Each point keeps its own tooltip: a null sum counts 0 in <percent>, and a skipped pie slice shifts no later slice's tooltip.
		[Fact]
		public void EngineGivesEachPointItsOwnTooltip()
		{
			WebGrid grid = new WebGrid();
			ChartConfig config = Config(grid, ChartType.Column, null, ChartAggregateFunction.Sum);
			grid.ChartSettings.SeriesColumnSettings.Settings.InteractiveStyle.Enabled = true;
			grid.ChartSettings.SeriesColumnSettings.Settings.InteractiveStyle.ToolTip = "<label> <percent>";
			using (Bitmap bitmap = new NorroRa.WebUI.WebGrid.ChartEngine.ChartEngine().GenerateChartImage(config, Sales()))
			{
				Nevron.Chart.NSeries series = ((Nevron.Chart.WebForm.NChartControl)((System.Collections.Generic.List<object>)bitmap.Tag)[0]).Charts[0].Series[0];
				// North sums to 20 out of a total of 20 + 30 + 0 = 50, which gives 40.
				Assert.Equal("North 40", series.InteractivityStyles[0].Tooltip.Text);
				Assert.Equal("West 0", series.InteractivityStyles[2].Tooltip.Text);
			}

			grid = new WebGrid();
			config = Config(grid, ChartType.Pie, null, ChartAggregateFunction.Sum);
			grid.ChartSettings.SeriesPieSettings.Settings.InteractiveStyle.Enabled = true;
			grid.ChartSettings.SeriesPieSettings.Settings.InteractiveStyle.ToolTip = "<label>";
			DataTable data = Sales();
			// East is given no amount, so its sum is null and its slice is skipped. North must
			// still be at index 0.
			data.Rows.InsertAt(data.NewRow(), 0);
			data.Rows[0]["Region"] = "East";
			using (Bitmap bitmap = new NorroRa.WebUI.WebGrid.ChartEngine.ChartEngine().GenerateChartImage(config, data))
			{
				Nevron.Chart.NSeries pie = ((Nevron.Chart.WebForm.NChartControl)((System.Collections.Generic.List<object>)bitmap.Tag)[0]).Charts[0].Series[0];
				Assert.Equal("North", pie.InteractivityStyles[0].Tooltip.Text);
				Assert.Equal("South", pie.InteractivityStyles[1].Tooltip.Text);
			}
		}

		// Rendering the same settings twice sends the same lights and leaves the stored light sources as they were.
		[Fact]
		public void LightModelNineAddsItsPresetLightsOnlyToTheEngine()
		{
			ChartSettings settings = new WebGrid().ChartSettings;
			settings.ChartType = ChartType.Pie;
			settings.LightModelSettings.LightModel = PredefinedLightModel.ODFAEALightModel9;
			settings.LightModelSettings.LightSources.Add(new ChartLightSourceSettings());
			for (int i = 0; i < 2; i++)
			{
				Nevron.GraphicsCore.NLightModel lightModel = new Nevron.GraphicsCore.NLightModel();
				NorroRa.WebUI.WebGrid.ChartEngine.ChartLightModelSettingsBridge.ApplySettings(settings, lightModel);
				// The count is checked on both passes, so a second render must not add to the
				// lights of the first.
				Assert.Equal(3, lightModel.LightSources.Count);
			}
			Assert.Single(settings.LightModelSettings.LightSources);
		}

		[Fact]
		public void HandlerAnswersWithThePngOfTheRegisteredChart()
		{
			WebGrid grid = new WebGrid();
			Config(grid, ChartType.Column, null, ChartAggregateFunction.Sum);
			string url = grid.GetChartImageUrl(Sales());
			Assert.StartsWith("ISChart.axd?id=", url);

			StringWriter writer = new StringWriter();
			HttpResponse response = new HttpResponse(writer);
			HttpContext context = new HttpContext(new HttpRequest("ISChart.axd", "http://localhost/ISChart.axd", url.Substring(url.IndexOf('?') + 1)), response);
			MemoryStream output = new MemoryStream();
			// The filter captures the body that the handler writes. Flush below pushes the
			// buffered output through it before the bytes are read.
			response.Filter = output;
			new ChartRequestHandler().ProcessRequest(context);
			Assert.Equal("image/png", response.ContentType);
			Assert.Equal(200, response.StatusCode);
			response.Flush();
			byte[] png = output.ToArray();
			Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, new[] { png[0], png[1], png[2], png[3] });
			using (Bitmap bitmap = new Bitmap(new MemoryStream(png)))
				Assert.Equal(new Size(400, 300), bitmap.Size);

			// An id that was never registered is answered with 404.
			response = new HttpResponse(writer);
			new ChartRequestHandler().ProcessRequest(new HttpContext(new HttpRequest("ISChart.axd", "http://localhost/ISChart.axd", "id=unknown"), response));
			Assert.Equal(404, response.StatusCode);
		}

		[Fact]
		public void SitePageShowsTheChartServedAtISChartAxd()
		{
			// This needs a running site. It uses NORRORA_SITE_URL if set, otherwise the local
			// address.
			string site = (Environment.GetEnvironmentVariable("NORRORA_SITE_URL") ?? "http://127.0.0.1:8080/").TrimEnd('/') + "/";
			using (WebClient client = new WebClient())
			{
				string page = client.DownloadString(site + "WebGridChart.aspx?type=Pie");
				// The image's source is read from the page itself, so the test follows the id that
				// the page registered.
				string src = Regex.Match(page, "src=\"(ISChart\\.axd\\?id=\\w+)\"").Groups[1].Value;
				byte[] png = client.DownloadData(site + src);
				Assert.Equal("image/png", client.ResponseHeaders[HttpResponseHeader.ContentType]);
				using (Bitmap bitmap = new Bitmap(new MemoryStream(png)))
					Assert.Equal(new Size(400, 300), bitmap.Size);
			}
		}
	}
}
