/*
 * Builds a grid table's rows from a DataView whose table refers to itself through a parent column
 * and a child column, and prepares the table's layout and grouping. BuildSelfReferenceRelation
 * adds a temporary DataRelation, lets CollectTopLevelRows pick the top-level rows, and lets
 * BuildRowTree nest each row's children into collections level by level before the relation is
 * removed again. The steps share RowPosition, MatchedRow and RowCount on the handler, and all of
 * them check Grid.FlyPostBackAction to tell a child-load postback from a full build.
 * PrepareTableLayout resets and then sets column flags from the group, sort and filter lists,
 * recursing into child tables.
 */
using NorroRa.WebUI.WebGrid;
using System;
using System.Collections;
using System.Data;

#nullable disable
internal partial class GridCallbackHandler
{
    internal void BuildSelfReferenceRelation(WebGridTable table, DataView view)
    {
        DataTable dataTable = view.Table;
        // BuildRowTree adds one to this for every row at every depth, so positions number the
        // whole tree in depth-first order starting from 0.
        this.RowPosition = 0;
        if (this.Grid.FlyPostBackAction == "LoadSelfRefChild")
        {
            // When child rows are being loaded, the data source is asked for rows matching one
            // key: with ParentDataMember "ParentID" and ColumnKey "7" the string becomes
            // "<DataColumns><DataColumn name='ParentID'>7</DataColumn></DataColumns>".
            string[] id = new string[5]
            {
                "<DataColumns><DataColumn name='",
                table.SelfReferencingSettings.ParentDataMember,
                "'>",
                this.ColumnKey,
                "</DataColumn></DataColumns>"
            };
            string dataColumns = string.Concat(id);
            this.Grid.OnInitializeSelfReferenceDataSource(table, dataTable, dataColumns, "");
        }
        // Relations belong to a DataSet, so a table that has none is first put into a new one.
        DataSet ds = dataTable.DataSet;
        if (ds == null)
        {
            ds = new DataSet();
            ds.Tables.Add(dataTable);
        }
        // Relations.Add throws if this name is already present, so the Remove below has to run
        // before the next build of the same table.
        string relationName = "selfRef" + table.DataMember;
        SelfReferencingSettings settings = table.SelfReferencingSettings;
        // The parent side is the column named by parentDataMember and the child side is the one
        // named by childDataMember; passing false adds no unique or foreign-key constraints, so
        // duplicate or unmatched values do not throw.
        ds.Relations.Add(relationName, dataTable.Columns[settings.parentDataMember], dataTable.Columns[settings.childDataMember], false);
        ArrayList topLevelRows = this.CollectTopLevelRows(table, relationName, view);
        WebGridRowCollection rows = table.Rows;
        // Only a child table's collection is cleared here; a root table's rows are left as they
        // are.
        if (!table.IsRootTable)
            rows.Clear();
        this.BuildRowTree(table, view, topLevelRows.ToArray(typeof(DataRowView)), rows, null, relationName);
        ds.Relations.Remove(relationName);
        // Only top-level rows are counted, not their descendants.
        this.RowCount = topLevelRows.Count;
    }

    /// <summary>
    /// Picks the rows that start the tree. The dataMember argument is the relation name. A row with
    /// no child rows is skipped unless treatOrphanRecordsAsRoot is set.
    /// </summary>
    private ArrayList CollectTopLevelRows(
      WebGridTable table,
      string dataMember,
      DataView view)
    {
        SelfReferencingSettings referencingSettings = table.SelfReferencingSettings;
        ArrayList arrayList = new ArrayList();
        foreach (DataRowView dataRowView in view)
        {
            if (referencingSettings.ParentRootValue != null)
            {
                // Equals compares boxed values, so ParentRootValue must have the same type as the
                // column's values to match.
                if (!dataRowView[referencingSettings.parentDataMember].Equals(referencingSettings.ParentRootValue))
                    continue;
                // Only the first row whose parent column equals ParentRootValue is used: its
                // related rows become the top level, and the loop then ends.
                DataView dataView = dataRowView.CreateChildView(dataMember);
                foreach (DataRowView dataRowView1 in dataView)
                {
                    if (!referencingSettings.treatOrphanRecordsAsRoot)
                    {
                        if (dataRowView1.Row.GetChildRows(dataMember).Length <= 0)
                            continue;
                    }
                    arrayList.Add(dataRowView1);
                }
                break;
            }
            // In this mode a row qualifies only if it has a related parent row and that parent's
            // child column is DBNull.
            if (referencingSettings.parentRootMode == ParentRootMode.SelfReferencingNode)
            {
                DataRow parentRow = this.GetParentRow(dataRowView, table, dataMember, view);
                if (parentRow == null)
                    continue;
                if (!referencingSettings.treatOrphanRecordsAsRoot)
                {
                    if (dataRowView.Row.GetChildRows(dataMember).Length <= 0)
                        continue;
                }
                if (parentRow[referencingSettings.childDataMember] == DBNull.Value)
                    arrayList.Add(dataRowView);
                continue;
            }
            if (this.GetParentRow(dataRowView, table, dataMember, view) != null)
                continue;
            if (!referencingSettings.treatOrphanRecordsAsRoot)
            {
                if (dataRowView.Row.GetChildRows(dataMember).Length <= 0)
                    continue;
            }
            // Rows without a related parent are top-level in Default mode; in any other mode they
            // also need a DBNull child column.
            if (referencingSettings.parentRootMode == ParentRootMode.Default)
            {
                arrayList.Add(dataRowView);
                continue;
            }
            if (dataRowView[referencingSettings.childDataMember] != DBNull.Value)
                continue;
            arrayList.Add(dataRowView);
        }
        return arrayList;
    }

    private DataRow GetParentRow(DataRowView rowView, WebGridTable table, string relationName, DataView view)
    {
        // Returns null when no row is related to this one through the named relation.
        DataRow parentRow = rowView.Row.GetParentRow(relationName);
        return parentRow;
    }

    /// <summary>
    /// Called once with an array of top-level rows, then recursively with each row's child
    /// DataView; these are the only two source types handled.
    /// </summary>
    private void BuildRowTree(
      WebGridTable table,
      DataView view,
      object source,
      WebGridRowCollection rows,
      WebGridRowCollection parentRows,
      string relationName)
    {
        WebGridRow row;
        int num1 = 0;
        IEnumerable enumerable = null;
        if (source is Array)
        {
            enumerable = (Array)source;
        }
        else
        {
            DataView dataView = source as DataView;
            if (dataView != null)
                enumerable = dataView;
        }
        foreach (DataRowView dataRowView in enumerable)
        {
            row = new WebGridRow();
            // The counter passed here is the row's index among its siblings, not its position in
            // the whole tree.
            row = row.CreateDataRow(table, dataRowView, num1);
            if (this.Grid.FlyPostBackAction == "LoadSelfRefChild")
            {
                object keyValue = null;
                // When a key list is set it is compared instead of the single key value, and the
                // row that matches becomes MatchedRow.
                if (this.Grid.selectedObject.keyValueList != null)
                    keyValue = this.Grid.selectedObject.keyValueList;
                else
                    keyValue = this.Grid.selectedObject.keyValue;
                if (table.IsKeyValueEqual(row, keyValue))
                    this.MatchedRow = row;
            }
            this.ApplyChangedRowStyles(table, dataRowView, row);
            rows.Add(row);
            row.Position = this.RowPosition;
            this.RowPosition = this.RowPosition + 1;
            row.selfRefParentCollection = rows;
            if (parentRows != null)
            {
                // The collection's ParentRowPosition holds the level of its rows, which the
                // recursive call reads through parentRows: top rows get 0, their children 1,
                // grandchildren 2.
                row.selfRefLevel = parentRows.ParentRowPosition + 1;
                row.selfRefIndentFlag = true;
                rows.ParentRowPosition = row.selfRefLevel;
            }
            else
            {
                rows.ParentRowPosition = 0;
            }
            // With LoadOnDemand set, only one level is built, unless this is a child-load
            // postback, where the whole subtree below each row is built.
            if (!table.SelfReferencingSettings.LoadOnDemand || this.Grid.FlyPostBackAction == "LoadSelfRefChild")
            {
                object childView = this.GetChildView(relationName, table, view, dataRowView);
                this.BuildRowTree(table, view, childView, row.SelfRefChildren, rows, relationName);
            }
            num1 = num1 + 1;
        }
    }

    /// <summary>
    /// Gives each row of a date-grouped view a sort key in the calculated column, whose name is the
    /// source column's name plus "_NP_ISWGCALC".
    /// </summary>
    private void FillDateGroupKeys(DataView view, DataColumn calcColumn)
    {
        DataColumnCollection columns = calcColumn.Table.Columns;
        string s1 = calcColumn.ColumnName;
        DataColumn dataColumn = columns[s1.Replace("_NP_ISWGCALC", "")];
        WebGridGroupCollection webGridGroupCollection = this.Grid.GetTableByName(calcColumn.Table.TableName).GroupedColumns;
        WebGridGroup webGridGroup = webGridGroupCollection.GetNamedItem(dataColumn.ColumnName);
        string s2 = "";
        // Ascending keys start at -1, so the first group gets 0; descending keys start at 99999,
        // so the first group gets 99998.
        int num1 = -1;
        if (webGridGroup.SortOrder == SortOrder.Descending)
            num1 = 99999;
        foreach (DataRowView dataRowView in view)
        {
            // Each value is round-tripped through its string form, so a non-date value makes Parse
            // throw; DBNull becomes MinValue, the "no date" that GetDateGroupName names "".
            DateTime dateTime = dataRowView[dataColumn.ColumnName] is DBNull ? DateTime.MinValue : DateTime.Parse(dataRowView[dataColumn.ColumnName].ToString());
            string s3 = GetDateGroupName(dateTime);
            // The number changes only when the group name differs from the previous row's, so
            // equal names in separate runs get different numbers.
            if (s3 != s2)
            {
                if (webGridGroup.SortOrder == SortOrder.Ascending)
                    ++num1;
                else
                    --num1;
            }
            s2 = s3;
            // The stored key is the number, a semicolon and the name: ascending names A, A, B give
            // "0;A", "0;A", "1;B".
            dataRowView[calcColumn.ColumnName] = num1.ToString() + ";" + s2;
        }
    }

    private object GetChildView(
      string relationName,
      WebGridTable table,
      object parentView,
      DataRowView rowView)
    {
        object childView = rowView.CreateChildView(relationName);
        // A child table's child view with no filter of its own takes the parent view's RowFilter,
        // so nested rows are filtered the same way.
        if (!table.IsRootTable && childView != null && parentView is DataView)
        {
            DataView dataView = childView as DataView;
            DataView dataView1 = parentView as DataView;
            if (dataView.RowFilter == "" && dataView1.RowFilter != "")
                dataView.RowFilter = dataView1.RowFilter;
        }
        return childView;
    }

    /// <summary>
    /// When a rebuilt row wraps the same DataRow as the table's current or updated row, that row's
    /// style and cell styles are copied onto the new row. The table field is then pointed at the
    /// new row, so later code refers to the rebuilt object.
    /// </summary>
    private void ApplyChangedRowStyles(WebGridTable table, DataRowView rowView, WebGridRow row)
    {
        if (table.currentRow != null && table.currentRow.DataChanged)
        {
            DataRow changedRow = (DataRow)table.currentRow.DataRow;
            if (changedRow == rowView.Row)
            {
                if (!table.currentRow.Style.IsEmpty())
                    row.Style.CopyFrom(table.currentRow.Style);
                foreach (WebGridCell cell in row.Cells)
                {
                    // Cells are matched by Position, so the old row must have a cell at each
                    // position of the new one.
                    if (!table.currentRow.Cells[cell.Position].Style.IsEmpty())
                        cell.Style.CopyFrom(table.currentRow.Cells[cell.Position].Style);
                }
                table.currentRow = row;
            }
        }
        if (table.updatedRow == null || !table.updatedRow.DataChanged)
            return;
        DataRow editedRow = ((DataRowView)table.updatedRow.DataRow).Row;
        if (editedRow != rowView.Row)
            return;
        if (!table.updatedRow.Style.IsEmpty())
            row.Style.CopyFrom(table.updatedRow.Style);
        foreach (WebGridCell cell in row.Cells)
        {
            if (!table.updatedRow.Cells[cell.Position].Style.IsEmpty())
                cell.Style.CopyFrom(table.updatedRow.Cells[cell.Position].Style);
        }
        table.updatedRow = row;
        // The new row starts unchanged, so the flag is set again to keep it marked as edited.
        table.updatedRow.DataChanged = true;
    }

    internal void PrepareTableLayout(WebGridTable table)
    {
        // A null table means the grid's root table.
        if (table == null)
            table = this.Grid.RootTable;
        foreach (WebGridColumn webGridColumn in table.Columns)
        {
            if (!webGridColumn.Bound)
            {
                if (webGridColumn.Name == "" || webGridColumn.Name == null)
                    webGridColumn.Name = webGridColumn.caption != "" ? webGridColumn.caption : "UnName" + webGridColumn.position.ToString();
            }
            // Image and button columns are never editable, and checkbox columns are given checkbox
            // editing unless editing is turned off.
            if (webGridColumn.ColumnType == ColumnType.Image || webGridColumn.ColumnType == ColumnType.Button)
            {
                webGridColumn.EditType = EditType.NoEdit;
            }
            else if (webGridColumn.ColumnType == ColumnType.CheckBox && webGridColumn.EditType != EditType.NoEdit && webGridColumn.EditType != EditType.Checkbox)
            {
                webGridColumn.EditType = EditType.Checkbox;
            }
            else if (webGridColumn.EditType == EditType.WebComboNET)
            {
                if (webGridColumn.WebComboID != "")
                    this.Grid.webComboColumns.Add(webGridColumn);
            }
            // Flags are cleared before the group and sort lists set them again, so a column taken
            // out of both lists ends up ungrouped and unsorted.
            webGridColumn.isGrouped = false;
            webGridColumn.IsSorted = false;
        }
        foreach (WebGridGroup webGridGroup in table.GroupedColumns)
        {
            if (webGridGroup.column == null)
                webGridGroup.column = table.Columns.GetNamedItem(webGridGroup.ColumnMember);
            webGridGroup.Column.IsGrouped = true;
            // A group cannot be unsorted: Disabled becomes Ascending, and the grouped column is
            // always marked as sorted.
            if (webGridGroup.SortOrder == SortOrder.Disabled)
                webGridGroup.SortOrder = SortOrder.Ascending;
            webGridGroup.Column.SortOrder = webGridGroup.SortOrder;
            webGridGroup.Column.IsSorted = true;
        }
        // A copy is walked, so dropping an entry below does not skip the one after it.
        foreach (WebGridGroup sortedColumn in new ArrayList(table.SortedColumns))
        {
            // A column that is already grouped is removed from the sort list, because its order
            // comes from the group.
            if (table.GroupedColumns.GetNamedItem(sortedColumn.ColumnMember) != null)
            {
                table.SortedColumns.Remove(sortedColumn);
                continue;
            }
            if (sortedColumn.column == null)
                sortedColumn.column = table.Columns.GetNamedItem(sortedColumn.ColumnMember);
            if (sortedColumn.SortOrder != SortOrder.Disabled)
                sortedColumn.Column.IsSorted = true;
            sortedColumn.Column.SortOrder = sortedColumn.SortOrder;
        }
        if (table.FilteredColumns.ParentGrid == null)
            table.FilteredColumns.ParentGrid = this.Grid;
        // Each filter's text and type are copied onto its column.
        foreach (WebGridFilter filter in table.FilteredColumns)
        {
            if (filter.column == null)
                filter.column = table.Columns.GetNamedItem(filter.ColumnMember);
            filter.column.filterText = filter.FilterText;
            filter.column.filterType = filter.FilterType;
        }
        if (table.childTables != null)
        {
            foreach (WebGridTable webGridTable in table.ChildTables)
                this.PrepareTableLayout(webGridTable);
        }
    }

    /// <summary>
    /// Only the first grouped column is passed to GroupRows. For a child table, the last collection
    /// in its list is grouped, and its ParentCollection link is read first and set on the result so
    /// the grouped collection keeps its parent link.
    /// </summary>
    protected void GroupTableRows(WebGridTable table)
    {
        if (table == null)
            table = this.Grid.RootTable;
        if (table.GroupedColumns.Count <= 0)
            return;
        if (table.IsRootTable)
        {
            table.SetRows(this.GroupRows(table.Rows, table.GroupedColumns[0]));
            return;
        }
        if (table.m_oAlWebGridRowCollection.Count > 0)
        {
            WebGridRowCollection rows = (WebGridRowCollection)table.m_oAlWebGridRowCollection[table.m_oAlWebGridRowCollection.Count - 1];
            WebGridRowCollection parentCollection = rows.ParentCollection;
            rows = this.GroupRows(rows, table.GroupedColumns[0]);
            rows.ParentCollection = parentCollection;
            table.m_oAlWebGridRowCollection[table.m_oAlWebGridRowCollection.Count - 1] = rows;
        }
    }
}
