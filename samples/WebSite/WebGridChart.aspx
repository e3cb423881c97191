<%@ Page Language="C#" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="NorroRa.WebUI.WebGrid" %>
<%@ Import Namespace="NorroRa.WebUI.WebGrid.Chart" %>
<!DOCTYPE html>
<script runat="server">
	// WebGrid pivot chart sample: sales made in code, charted by region (categories) and year
	// (series); the image is served by the ISChart.axd handler registered in web.config.
	protected string ChartUrl;

	protected void Page_Load(object sender, EventArgs e)
	{
		DataTable sales = new DataTable("Sales");
		sales.Columns.Add("Region");
		sales.Columns.Add("Year", typeof(int));
		sales.Columns.Add("Amount", typeof(double));
		sales.Rows.Add("North", 2001, 10d);
		sales.Rows.Add("North", 2002, 15d);
		sales.Rows.Add("South", 2001, 30d);
		sales.Rows.Add("South", 2002, 5d);
		sales.Rows.Add("West", 2001, 22d);

		WebGrid grid = new WebGrid();
		grid.ID = "WebGrid1";
		grid.AllowPivotCharting = true;
		grid.ChartSettings.ChartType = (ChartType)Enum.Parse(typeof(ChartType), Request.QueryString["type"] ?? "Column");
		grid.ChartSettings.HeaderSettings.Text = "Sales by region";
		grid.ChartCategoryCollection.Add(new ChartField("Region"));
		grid.ChartSeriesCollection.Add(new ChartField("Year"));
		grid.ChartDataCollection.Add(new ChartDataField("Amount", ChartAggregateFunction.Sum));
		ChartUrl = grid.GetChartImageUrl(sales);
	}
</script>
<html>
<head><title>WebGrid pivot chart</title></head>
<body>
  <h1>WebGrid pivot chart</h1>
  <p><a href="?type=Column">Column</a> | <a href="?type=Bar">Bar</a> | <a href="?type=Line">Line</a> | <a href="?type=Area">Area</a> | <a href="?type=Pie">Pie</a> | <a href="?type=Doughnut">Doughnut</a></p>
  <img id="Chart" src="<%= ChartUrl %>" alt="Sales by region" />
</body>
</html>
