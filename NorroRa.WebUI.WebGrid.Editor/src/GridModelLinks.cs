namespace NorroRa.WebUI.WebGrid.Editor
{
	/// <summary>
	/// The links between the grid's objects that the editor sets on its working copy (each table's
	/// collections and items to their table, the text settings to their grid), under the names the
	/// editor calls, onto the grid assembly's internal members of the same meaning.
	/// </summary>
	internal static class GridModelLinks
	{
		internal static void setTable(this WebGridColumnCollection columns, WebGridTable table) { columns.SetTable(table); }
		internal static void setTable(this WebGridColumn column, WebGridTable table) { column.setParentTable(table); }
		internal static void setTable(this WebGridGroupCollection groups, WebGridTable table) { groups.SetTable(table); }
		internal static void setTable(this WebGridGroup group, WebGridTable table) { group.table = table; }
		internal static void setTable(this WebGridFilterCollection filters, WebGridTable table) { filters.CorrectRefs(table); }
		internal static void setTable(this WebGridFormatConditionCollection conditions, WebGridTable table) { conditions.Table = table; }
		internal static void setTable(this WebGridFormatCondition condition, WebGridTable table) { condition.gridTable = table; }
		internal static void setTable(this WebGridColumnSetCollection columnSets, WebGridTable table) { columnSets.OwnerTable = table; }
		internal static void setTable(this WebGridColumnSet columnSet, WebGridTable table) { columnSet.table = table; }
		internal static void SetLayout(this WebGridTable table, LayoutSet layout) { table.layout = layout; }
		internal static void setGrid(this TextSettings settings, WebGrid grid) { settings._Grid = grid; }
		internal static void setGrid(this WebGridTextItemCollection items, WebGrid grid) { items.grid = grid; }
	}
}
