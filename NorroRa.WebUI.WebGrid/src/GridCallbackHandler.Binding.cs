using System;
using System.Collections;
using System.Data;
using NorroRa.WebUI.WebGrid;

/// <summary>
/// The binding core: fills the grid's tables with rows from their data views (sorted, filtered,
/// self-referenced and grouped as the layout says) before the grid renders or answers a callback.
/// </summary>
internal partial class GridCallbackHandler
{
	/// <summary>
	/// Prepares the columns of every table from the layout's groups, sorts and filters.
	/// </summary>
	internal void Initialize(object state)
	{
		PrepareTableLayout(null);
	}

	private void callDataGridBinding(object state)
	{
		Grid.webComboColumns.Clear();
		PrepareTableLayout(null);
	}

	private void bindDataGridData(WebGrid grid, WebGridTable table, DataView view)
	{
		BindRootTable(grid, table, view);
		PrepareRootTable(table);
	}

	private void callDataGridBindCompleted(object state)
	{
		IsLoaded = true;
	}

	/// <summary>
	/// Fills the root table's rows from the view: the view takes the table's filter and sort first,
	/// and a self-referencing table builds its row tree instead of a flat list.
	/// </summary>
	internal void BindRootTable(WebGrid grid, WebGridTable table, DataView view)
	{
		if (table.layout == null)
			table.layout = grid.LayoutSettings;
		if (table.DataMember == "" || table.DataMember == null)
			table.DataMember = view.Table.TableName;
		ApplyViewSettings(table, view);
		table.SetRows(new WebGridRowCollection());
		table.Rows.OwnerTable = table;
		if (table.SelfReferencingSettings.Enabled)
		{
			BuildSelfReferenceRelation(table, view);
		}
		else
		{
			FillRows(table, view, table.Rows);
			RowCount = view.Count;
		}
		table.ungroupedRowsRoot = table.Rows;
		table.activeRows = table.Rows;
	}

	internal void RebindRootTable(WebGrid grid, WebGridTable table, DataView view)
	{
		BindRootTable(grid, table, view);
	}

	/// <summary>
	/// Groups the root table's rows by its grouped columns once they are bound.
	/// </summary>
	internal void PrepareRootTable(WebGridTable table)
	{
		GroupTableRows(table);
		table.activeRows = table.Rows;
	}

	internal void PrepareRootRows(WebGridTable table)
	{
		PrepareRootTable(table);
	}

	internal void RefreshTable(WebGridTable table)
	{
		PrepareRootTable(table);
	}

	/// <summary>
	/// Binds a child table's rows under the parent row that the table's relation names point at
	/// (see GetRelationNames) into a new row collection, the last of the table's collections.
	/// Returns false when there is nothing to group afterwards.
	/// </summary>
	internal bool ࡩ(WebGrid grid, WebGridTable table, DataView view)
	{
		DataView childView = FindChildView(table, view);
		ApplyViewSettings(table, childView);
		WebGridRowCollection rows = new WebGridRowCollection();
		rows.OwnerTable = table;
		rows.mvarName = table.relationNames;
		rows.tblSubID = table.subTableId;
		FillRows(table, childView, rows);
		if (table.m_oAlWebGridRowCollection == null)
			table.m_oAlWebGridRowCollection = new ArrayList();
		table.m_oAlWebGridRowCollection.Add(rows);
		table.activeRows = rows;
		return rows.Count > 0 && table.GroupedColumns.Count > 0;
	}

	/// <summary>
	/// Groups the last row collection of a child table.
	/// </summary>
	internal void ࡹ(WebGridTable table)
	{
		GroupTableRows(table);
		table.activeRows = (WebGridRowCollection)table.m_oAlWebGridRowCollection[table.m_oAlWebGridRowCollection.Count - 1];
	}

	/// <summary>
	/// The key of the child row collections under a row: the path of the row's data rows from the
	/// root table, each as "DataMember[index of the data row in its DataTable]", joined by ";".
	/// </summary>
	internal string GetRelationNames(WebGridTable table, WebGridRow row)
	{
		DataRow dataRow = GetDataRow(row);
		if (dataRow == null)
			return "";
		string key = table.DataMember + "[" + dataRow.Table.Rows.IndexOf(dataRow).ToString() + "]";
		if (!table.IsRootTable && table.relationNames != "")
			key = table.relationNames + ";" + key;
		return key;
	}

	private static DataRow GetDataRow(WebGridRow row)
	{
		if (row.DataRow is DataRowView)
			return ((DataRowView)row.DataRow).Row;
		return row.DataRow as DataRow;
	}

	/// <summary>
	/// The rows of the child table that belong to the parent data row named by the last part of the
	/// table's relation names; the whole view when the key names no parent row.
	/// </summary>
	private DataView FindChildView(WebGridTable table, DataView view)
	{
		string key = table.relationNames;
		if (key == null || key == "")
			return view;
		string last = key.Substring(key.LastIndexOf(';') + 1);
		int open = last.LastIndexOf('[');
		int close = last.LastIndexOf(']');
		if (open <= 0 || close < open)
			return view;
		string parentName = last.Substring(0, open);
		int index;
		if (!int.TryParse(last.Substring(open + 1, close - open - 1), out index))
			return view;
		DataSet dataSet = view.Table.DataSet;
		if (dataSet == null || !dataSet.Tables.Contains(parentName))
			return view;
		DataTable parentTable = dataSet.Tables[parentName];
		if (index < 0 || index >= parentTable.Rows.Count)
			return view;
		DataRelation relation = FindDataRelation(view, parentName, view.Table.TableName);
		if (relation == null)
			return view;
		DataRow parentRow = parentTable.Rows[index];
		foreach (DataRowView parentView in new DataView(parentTable))
		{
			if (parentView.Row == parentRow)
				return parentView.CreateChildView(relation);
		}
		return view;
	}

	/// <summary>
	/// Sets the view's row filter from the table's filters and its sort from the grouped columns
	/// (grouping needs rows sorted by the group value) followed by the sorted columns; a view kept
	/// from an earlier request loses the filter and sort that the table no longer has.
	/// </summary>
	private void ApplyViewSettings(WebGridTable table, DataView view)
	{
		view.RowFilter = table.FilteredColumns.GetFilterExpression();
		string sort = "";
		foreach (WebGridGroup group in table.GroupedColumns)
			sort = AppendSortPart(sort, group.Column, group.SortOrder, view);
		foreach (WebGridGroup sorted in table.SortedColumns)
			sort = AppendSortPart(sort, sorted.Column, sorted.SortOrder, view);
		view.Sort = sort;
	}

	private static string AppendSortPart(string sort, WebGridColumn column, NorroRa.WebUI.WebGrid.SortOrder order, DataView view)
	{
		if (column == null || !column.Bound || order == NorroRa.WebUI.WebGrid.SortOrder.Disabled || !view.Table.Columns.Contains(column.DataMember))
			return sort;
		if (sort != "")
			sort += ", ";
		return sort + "[" + column.DataMember + "]" + (order == NorroRa.WebUI.WebGrid.SortOrder.Descending ? " DESC" : " ASC");
	}

	/// <summary>
	/// One row per record of the view, with one cell per column of the table.
	/// </summary>
	private void FillRows(WebGridTable table, DataView view, WebGridRowCollection rows)
	{
		int index = 0;
		foreach (DataRowView rowView in view)
		{
			WebGridRow row = new WebGridRow().CreateDataRow(table, rowView, index);
			ApplyChangedRowStyles(table, rowView, row);
			rows.Add(row);
			row.SetParentCollection(rows);
			row.Position = index;
			index++;
		}
	}
}
