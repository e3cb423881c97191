<%@ Page Language="C#" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="NorroRa.WebUI.WebGrid" %>
<!DOCTYPE html>
<script runat="server">
	// WebGrid sample: customers and their orders (two related tables made in code), bound through
	// the grid's InitializeDataSource event; InitializeLayout sets the layout options.
	private WebGrid grid;

	private static DataSet CustomersAndOrders()
	{
		DataSet data = new DataSet("Shop");
		DataTable customers = data.Tables.Add("Customers");
		customers.Columns.Add("CustomerID", typeof(int));
		customers.Columns.Add("Name");
		customers.Columns.Add("City");
		customers.PrimaryKey = new DataColumn[] { customers.Columns["CustomerID"] };
		customers.Rows.Add(1, "Alfreds", "Berlin");
		customers.Rows.Add(2, "Bottom-Dollar", "Tsawassen");
		customers.Rows.Add(3, "Chop-suey", "Bern");
		DataTable orders = data.Tables.Add("Orders");
		orders.Columns.Add("OrderID", typeof(int));
		orders.Columns.Add("CustomerID", typeof(int));
		orders.Columns.Add("Amount", typeof(decimal));
		orders.PrimaryKey = new DataColumn[] { orders.Columns["OrderID"] };
		orders.Rows.Add(10, 1, 120.5m);
		orders.Rows.Add(11, 1, 80m);
		orders.Rows.Add(12, 3, 42m);
		data.Relations.Add("CustomerOrders", customers.Columns["CustomerID"], orders.Columns["CustomerID"]);
		return data;
	}

	protected void Page_Init(object sender, EventArgs e)
	{
		grid = new WebGrid();
		grid.ID = "WebGrid1";
		grid.InitializeDataSource += delegate(object s, DataSourceEventArgs a) { a.DataSource = CustomersAndOrders(); };
		grid.InitializeLayout += delegate(object s, LayoutEventArgs a)
		{
			a.Layout.Hierarchical = true;
			a.Layout.RowHeaders = RowHeaders.Yes;
			a.Layout.AlternatingColors = true;
		};
		GridHolder.Controls.Add(grid);
		grid.DataSource = CustomersAndOrders();
		grid.RetrieveHierarchicalStructure();
		grid.RootTable.Caption = "Customers";
		grid.RootTable.SortedColumns.Add(new WebGridGroup("Name", NorroRa.WebUI.WebGrid.SortOrder.Ascending));
	}
</script>
<html>
<head><title>WebGrid</title></head>
<body>
  <form id="form1" runat="server">
    <asp:PlaceHolder ID="GridHolder" runat="server" />
  </form>
</body>
</html>
