<%@ Page Language="C#" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="NorroRa.WebUI.WebGrid" %>
<!DOCTYPE html>
<script runat="server">
	// WebGrid sample: customers and their orders (two related tables made in code), bound through
	// the grid's InitializeDataSource event; InitializeLayout sets the layout options.
	// The data is kept in the session, so the row events below change it. WebGrid.aspx?group=City
	// groups the customers by a column; WebGrid.aspx?tree=1 shows a self-referencing staff table.
	private WebGrid grid;

	private DataSet Data
	{
		get
		{
			string key = Request.QueryString["tree"] != null ? "staff" : "shop";
			if (Session[key] == null)
				Session[key] = key == "staff" ? Staff() : CustomersAndOrders();
			return (DataSet)Session[key];
		}
	}

	private static DataSet Staff()
	{
		DataSet data = new DataSet("Company");
		DataTable staff = data.Tables.Add("Staff");
		staff.Columns.Add("EmployeeID", typeof(int));
		staff.Columns.Add("ReportsTo", typeof(int));
		staff.Columns.Add("Name");
		staff.PrimaryKey = new DataColumn[] { staff.Columns["EmployeeID"] };
		staff.Rows.Add(1, DBNull.Value, "Fuller");
		staff.Rows.Add(2, 1, "Davolio");
		staff.Rows.Add(3, 1, "Leverling");
		staff.Rows.Add(4, 2, "Peacock");
		data.AcceptChanges();
		return data;
	}

	// A row event checks the row's values: a customer with no name is refused with an error.
	private static void CheckName(WebGridRow row)
	{
		WebGridCell name = row.Cells.GetNamedItem("Name");
		if (name != null && (name.Text == null || name.Text.Trim() == ""))
			throw new ApplicationException("A customer needs a name.");
	}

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
		data.AcceptChanges();
		return data;
	}

	protected void Page_Init(object sender, EventArgs e)
	{
		grid = new WebGrid();
		grid.ID = "WebGrid1";
		grid.InitializeDataSource += delegate(object s, DataSourceEventArgs a) { a.DataSource = Data; };
		grid.InitializeLayout += delegate(object s, LayoutEventArgs a)
		{
			a.Layout.Hierarchical = Request.QueryString["tree"] == null;
			a.Layout.RowHeaders = RowHeaders.Yes;
			a.Layout.AlternatingColors = true;
			a.Layout.AllowAddNew = AddNew.Yes;
			a.Layout.AllowEdit = Edit.Yes;
			a.Layout.AllowDelete = Delete.Yes;
		};
		grid.AddRow += delegate(object s, RowEventArgs a)
		{
			// The new row is already in the table: a refused one is taken out again.
			try { CheckName(a.Row); }
			catch { ((DataRow)a.Row.DataRow).Delete(); throw; }
		};
		grid.UpdateRow += delegate(object s, RowEventArgs a)
		{
			try { CheckName(a.Row); }
			catch { ((DataRowView)a.Row.DataRow).Row.RejectChanges(); throw; }
		};
		grid.DeleteRow += delegate(object s, RowEventArgs a)
		{
			WebGridCell name = a.Row.Cells.GetNamedItem("Name");
			if (name == null || name.Text != "Alfreds")
				return;
			((DataRowView)a.Row.DataRow).Row.RejectChanges();
			throw new ApplicationException("Alfreds has orders and stays.");
		};
		// A button column's click (callback or full postback) is answered with a client-side alert.
		grid.ButtonClick += delegate(object s, ButtonEventArgs a)
		{
			grid.ClientAction.Alert("Clicked " + a.Column.Name + " of " + a.CellValue);
			Clicked.Text = "Clicked " + a.Column.Name + " of " + a.CellValue;
		};
		// A Custom action answers with the number of customers.
		grid.InitializePostBack += delegate(object s, PostbackEventArgs a)
		{
			if (a.Action == PostBackAction.Custom)
				a.CustomActionData = Data.Tables[0].Rows.Count + " rows in " + Data.Tables[0].TableName;
		};
		GridHolder.Controls.Add(grid);
		grid.DataSource = Data;
		grid.RetrieveHierarchicalStructure();
		if (Request.QueryString["tree"] != null)
		{
			grid.RootTable.SelfReferencingSettings.Enabled = true;
			grid.RootTable.SelfReferencingSettings.ParentDataMember = "EmployeeID";
			grid.RootTable.SelfReferencingSettings.ChildDataMember = "ReportsTo";
			grid.RootTable.SelfReferencingSettings.ExpandColumnMember = "Name";
			grid.RootTable.SelfReferencingSettings.LoadOnDemand = true;
			return;
		}
		grid.RootTable.Caption = "Customers";
		grid.RootTable.SortedColumns.Add(new WebGridGroup("Name", NorroRa.WebUI.WebGrid.SortOrder.Ascending));
		if (Request.QueryString["group"] != null)
			grid.RootTable.GroupedColumns.Add(new WebGridGroup(Request.QueryString["group"], NorroRa.WebUI.WebGrid.SortOrder.Ascending));
		WebGridColumn details = new WebGridColumn();
		details.Name = "Details";
		details.Caption = "Details";
		details.ColumnType = ColumnType.Button;
		details.Bound = false;
		grid.RootTable.Columns.Add(details);
	}
</script>
<html>
<head><title>WebGrid</title></head>
<body>
  <form id="form1" runat="server">
    <asp:PlaceHolder ID="GridHolder" runat="server" />
    <asp:Label ID="Clicked" runat="server" />
  </form>
</body>
</html>
