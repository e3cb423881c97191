<%@ Page Language="C#" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="NorroRa.WebUI.WebGrid" %>
<!DOCTYPE html>
<script runat="server">
	// Export sample: products grouped by region with quantity totals. The button calls
	// WebGrid.ExportGrid(DynARInfo) in the chosen format; the grid's own Export callback action
	// (posted by its client script) goes through the same report. The export events raised are listed.
	private WebGrid grid;
	private readonly System.Collections.Generic.List<string> raised = new System.Collections.Generic.List<string>();

	private static DataTable Products()
	{
		DataTable table = new DataTable("Products");
		table.Columns.Add("Region");
		table.Columns.Add("Product");
		table.Columns.Add("Qty", typeof(int));
		table.Rows.Add("East", "Chai", 10);
		table.Rows.Add("East", "Chang", 20);
		table.Rows.Add("West", "Tofu", 5);
		table.Rows.Add("West", "Konbu", 7);
		return table;
	}

	protected void Page_Init(object sender, EventArgs e)
	{
		grid = new WebGrid();
		grid.ID = "WebGrid1";
		grid.InitializeDataSource += delegate(object s, DataSourceEventArgs a) { a.DataSource = Products(); };
		grid.Export += delegate { raised.Add("Export"); };
		grid.PrepareExportExecute += delegate { raised.Add("PrepareExportExecute"); };
		grid.ExportCompleted += delegate { raised.Add("ExportCompleted"); };
		GridHolder.Controls.Add(grid);
		grid.DataSource = Products();
		grid.RetrieveStructure();
		grid.RootTable.Caption = "Products";
		grid.RootTable.GroupTotalVisible = true;
		grid.RootTable.ColumnFooters = ColumnVisibility.Yes;
		grid.RootTable.Columns.GetNamedItem("Qty").AggregateFunction = AggregateFunctions.Sum;
		grid.RootTable.GroupedColumns.Add(new WebGridGroup("Region", NorroRa.WebUI.WebGrid.SortOrder.Ascending));
	}

	protected void ExportButton_Click(object sender, EventArgs e)
	{
		DynARInfo info = grid.GetDefaultReportInfo();
		info.ReportType = ExportFormat.SelectedValue;
		grid.ExportGrid(info);
		ExportResult.NavigateUrl = info.IISReportPath + info.ReportName;
		ExportResult.Text = info.ReportName;
		Raised.Text = string.Join(" ", raised.ToArray());
	}
</script>
<html>
<head><title>WebGrid export</title></head>
<body>
  <form id="form1" runat="server">
    <asp:DropDownList ID="ExportFormat" runat="server">
      <asp:ListItem Value="excel">Excel</asp:ListItem>
      <asp:ListItem Value="html">HTML</asp:ListItem>
      <asp:ListItem Value="pdf">PDF</asp:ListItem>
      <asp:ListItem Value="rtf">RTF</asp:ListItem>
      <asp:ListItem Value="text">Text</asp:ListItem>
      <asp:ListItem Value="tiff">TIFF</asp:ListItem>
      <asp:ListItem Value="xml">XML</asp:ListItem>
    </asp:DropDownList>
    <asp:Button ID="ExportButton" runat="server" Text="Export" OnClick="ExportButton_Click" />
    <asp:HyperLink ID="ExportResult" runat="server" />
    <asp:Label ID="Raised" runat="server" />
    <asp:PlaceHolder ID="GridHolder" runat="server" />
  </form>
</body>
</html>
