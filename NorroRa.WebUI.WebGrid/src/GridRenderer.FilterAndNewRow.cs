/*
 * Writes the HTML for a grid table's column-header area: a div with hidden overflow holding a
 * fixed-layout table, whose header row or rows are followed, when enabled, by a filter row and a
 * new-row prompt. RenderTable2 writes the header and counts the data columns it lays out. It then
 * passes that count, the header style and its class to RenderFilterRow and RenderNewRow, so their
 * full-width separator cells span the same columns. All output is appended in call order. For
 * child tables, activeRows must already be set, because its tblSubID goes into the element ids.
 * Column-set tables place cells by (row, column) position across several rows, each tagged with
 * csRowPos.
 */
using System.Data.Common;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using NorroRa.WebUI.WebGrid;
using Cursors = NorroRa.WebUI.WebGrid.WebGridCursor;

internal partial class GridRenderer : CssStyleWriter
{
    /// <summary>
    /// Table settings of Yes or No override the layout, and Default defers to the layout value. The
    /// same rule decides header visibility, grouped-column hiding, the filter row and the new row.
    /// </summary>
    internal void RenderTable2(WebGridTable table, WebGridColumnCollection columns)
    {
        WebGridFormatStyle style = table.HeaderCellStyle.Style;
        string styleClass = this.BuildStyleClass(style, table.HeaderCellStyle.ClassName);
        string subId = "";
        bool hideHeaders = false;
        // Called before anything is written, so any change it makes to the table shows in this
        // output.
        this.Grid.OnInitializeTable(table);
        if (!table.IsRootTable)
        {
            // Child tables can appear once per parent row, so the sub id keeps ids unique. For
            // example, tblSubID "3" on table "Orders" gives "dvCH_<grid>_Orders_3", and the subId
            // attribute below gets "3".
            subId = "_" + table.activeRows.tblSubID;
        }
        this.Append("<div id='dvCH_" + this.Grid.name + "_" + table.Name + subId + "'");
        this.Append(" tblName='" + table.Name + "'");
        this.Append(" style='");
        this.Append("width:100%; overflow: hidden;");
        // The rows stay in the markup when hidden, with display:none, instead of being left out.
        if ((table.ColumnHeaders == ColumnVisibility.No) || ((table.ColumnHeaders == ColumnVisibility.Default) && (this.Layout.ColumnHeaders == ColumnVisibility.No)))
        {
            hideHeaders = true;
        }
        this.Append("'>");
        this.Append("<table ");
        if (subId != "")
        {
            this.Append("subId='" + subId.Substring(1) + "' ");
        }
        this.Append("gridId='" + this.Grid.name + "' tblName='" + table.Name + "' ");
        this.Append("oncontextmenu='wgtcm()' onmouseup='wghomup()' onmousemove='wghom()' ondblclick='wghdbl()' onclick='wghoc()' onselectstart='return false;' onmousedown='wghomdown()' onkeydown='wgpkbevt()' ");
        this.Append("cellspacing=" + this.Layout.CellSpacingDefault + " cellpadding=" + this.Layout.CellPaddingDefault + " style='table-layout:fixed;");
        // Auto and Default both map to "cursor: default". Any other cursor is written from the
        // style.
        if ((style.Cursor == Cursors.Auto) || (style.Cursor == Cursors.Default))
        {
            this.Append("cursor: default;");
        }
        else
        {
            this.WriteStyleRule(style, "cursor");
        }
        this.Append("'>");
        if (table.IsUseColumnSet)
        {
            this.RenderColumnGroup(table, null);
        }
        this.Append("<tr ");
        // When column-set captions are not shown, this first tr is header row csRowPos=0. When
        // they are shown, it holds the captions, and the csRowPos=0 row is opened after them.
        if (table.IsUseColumnSet && (table.ResolvedColumnSetHeaders != ColumnVisibility.Yes))
        {
            this.Append("csRowPos=0 ");
            if (hideHeaders)
            {
                this.Append("style='display:none' ");
            }
        }
        else if (!table.IsUseColumnSet && hideHeaders)
        {
            this.Append("style='display:none' ");
        }
        this.Append(">");
        this.CountColumnsWithStyle(table, styleClass, style);
        // A null columns falls back to the table's own Columns. Column-set mode ignores the
        // argument and reads the column sets.
        if (columns == null)
        {
            columns = table.Columns;
        }
        int columnCount = 0;
        if (table.IsUseColumnSet)
        {
            bool headerRendered = false;
            if (table.ResolvedColumnSetHeaders == ColumnVisibility.Yes)
            {
                foreach (WebGridColumnSet columnSet in table.ColumnSets)
                {
                    if (columnSet.Visible)
                    {
                        this.RenderColumnCaption(columnSet);
                    }
                }
                this.RenderRowHeader(table, true);
                headerRendered = true;
                this.Append("");
                this.Append("<tr csRowPos=0 ");
                if (hideHeaders)
                {
                    this.Append("style='display:none' ");
                }
                this.Append(">");
            }
            // In column-set mode the count comes from CountVisibleColumns, not from the cells
            // written.
            columnCount += table.CountVisibleColumns();
            for (int rowIndex = 0; rowIndex < table.ColumnSetRowCount; rowIndex++)
            {
                if (rowIndex > 0)
                {
                    this.Append("<tr ");
                    this.Append("csRowPos=" + rowIndex);
                    if (hideHeaders)
                    {
                        this.Append(" style='display:none' ");
                    }
                    this.Append(">");
                }
                foreach (WebGridColumnSet columnSet in table.ColumnSets)
                {
                    if (!columnSet.Visible)
                    {
                        continue;
                    }
                    for (int colIndex = 0; colIndex < columnSet.ColumnCount; colIndex++)
                    {
                        WebGridColumn column = columnSet.GetColumnAt(rowIndex, colIndex);
                        if (column != null)
                        {
                            this.RenderHeaderCell(column, table, false);
                        }
                        else
                        {
                            // A position with no column gets an empty header when it is not
                            // covered by a neighbour's span, which keeps the cells aligned.
                            // Spanned positions write nothing.
                            WebGridRowLayout layout = columnSet.FindLayout(rowIndex, colIndex);
                            if (layout.Spanned == RowLayoutSpan.No)
                            {
                                this.RenderEmptyColumnHeader(table, layout);
                            }
                        }
                    }
                }
                // The row header cell is written once, at the end of the first header row, unless
                // the caption row already received it.
                if (!headerRendered)
                {
                    this.RenderRowHeader(table, true);
                    headerRendered = true;
                }
                if (rowIndex < (table.ColumnSetRowCount - 1))
                {
                    this.Append("");
                }
            }
        }
        else
        {
            foreach (WebGridColumn column in columns)
            {
                if (!column.Visible)
                {
                    continue;
                }
                // Grouped columns hidden this way get no header cell and are not counted, so the
                // filter row and separators match.
                if (column.IsGrouped && ((table.HideColumnsWhenGrouped == HideColumns.Yes) || ((table.HideColumnsWhenGrouped == HideColumns.Default) && (this.Layout.HideColumnsWhenGrouped == HideColumns.Yes))))
                {
                    continue;
                }
                this.RenderHeaderCell(column, table, false);
                columnCount++;
            }
        }
        // Only the root table closes the header row here and can get a filter row. Child tables
        // never get one.
        if (table.IsRootTable)
        {
            if (!table.IsUseColumnSet)
            {
                this.RenderRowHeader(table, true);
            }
            this.Append("</tr>");
            if ((table.AllowFilter == Filter.Yes) || ((table.AllowFilter == Filter.Default) && (this.Layout.AllowFilter == Filter.Yes)))
            {
                this.RenderFilterRow(table, style, styleClass, columnCount);
            }
        }
        else
        {
            if (!table.IsUseColumnSet)
            {
                this.RenderRowHeader(table, true);
            }
            this.Append("");
        }
        if ((table.AllowAddNew == AddNew.Yes) || ((table.AllowAddNew == AddNew.Default) && (this.Layout.AllowAddNew == AddNew.Yes)))
        {
            this.RenderNewRow(table, style, styleClass, columnCount);
        }
        this.Append("</table>");
        this.Append("</div>");
    }

    /// <summary>
    /// Writes the filter row after RenderTable2's header, with cells in the same order and the same
    /// skipping rules, so each filter cell sits under its header.
    /// </summary>
    protected void RenderFilterRow(WebGridTable table, WebGridFormatStyle style, string styleClass, int columnCount)
    {
        WebGridColumnCollection columns = table.Columns;
        this.Append("<tr type='FilterRow' ");
        if (table.IsUseColumnSet)
        {
            this.Append("csRowPos=0 ");
            // The height comes from the first column set's layout at (0, 0), so this branch needs
            // at least one column set.
            this.Append("style='height:" + table.ColumnSets[0].FindLayout(0, 0).Height);
        }
        else if (this.Layout.FilterRowStyle.Height != Unit.Empty)
        {
            this.Append("style='height:" + this.Layout.FilterRowStyle.Height);
        }
        else
        {
            this.Append("style='height:" + style.Height);
        }
        // The row is hidden, not omitted, when the filter bar is turned off.
        if (!this.Layout.FilterBarVisible)
        {
            this.Append(";display:none");
        }
        this.Append("'>");
        // prefixCount is the number of indent cells written before the data cells. It feeds the
        // separator's colSpan.
        int prefixCount = this.RenderIndentCells(table, styleClass, style, "FilterRow");
        bool firstCellRendered = false;
        if (table.IsUseColumnSet)
        {
            for (int rowIndex = 0; rowIndex < table.ColumnSetRowCount; rowIndex++)
            {
                if (rowIndex > 0)
                {
                    this.Append("<tr type='FilterRow' ");
                    this.Append("csRowPos=" + rowIndex);
                    this.Append(" style='height:" + table.ColumnSets[0].FindLayout(rowIndex, 0).Height);
                    if (!this.Layout.FilterBarVisible)
                    {
                        this.Append(";display:none");
                    }
                    this.Append("'>");
                }
                foreach (WebGridColumnSet columnSet in table.ColumnSets)
                {
                    if (!columnSet.Visible)
                    {
                        continue;
                    }
                    for (int colIndex = 0; colIndex < columnSet.ColumnCount; colIndex++)
                    {
                        WebGridColumn column = columnSet.GetColumnAt(rowIndex, colIndex);
                        if (column != null)
                        {
                            this.RenderFilterCell(column, table, false);
                        }
                        else
                        {
                            WebGridRowLayout layout = columnSet.FindLayout(rowIndex, colIndex);
                            if (layout.Spanned == RowLayoutSpan.No)
                            {
                                this.RenderDataCell(table, layout, null, "EFCell");
                            }
                        }
                    }
                }
                if (!firstCellRendered)
                {
                    // The flagged extra cell takes the row-header position at the end of the first
                    // row, matching where RenderTable2 puts the row header. It reads columns[0],
                    // so the table needs at least one column.
                    this.RenderFilterCell(columns[0], table, true);
                    firstCellRendered = true;
                }
                if (rowIndex < (table.ColumnSetRowCount - 1))
                {
                    this.Append("");
                }
            }
        }
        else
        {
            foreach (WebGridColumn column in columns)
            {
                if (!column.Visible)
                {
                    continue;
                }
                if (column.IsGrouped && ((table.HideColumnsWhenGrouped == HideColumns.Yes) || ((table.HideColumnsWhenGrouped == HideColumns.Default) && (this.Layout.HideColumnsWhenGrouped == HideColumns.Yes))))
                {
                    continue;
                }
                this.RenderFilterCell(column, table, false);
            }
            this.RenderFilterCell(columns[0], table, true);
        }
        this.Append("");
        this.Append("<tr style='height: 4px'>");
        // The span covers indent cells, data columns and the row-header cell. For example, 2
        // indent cells and 5 columns give colSpan=8.
        this.Append("<td class='" + styleClass + "' width='100%' colSpan=" + (prefixCount + columnCount + 1) + " style='");
        this.WriteFormatRulesIfEmitted(style);
        this.Append("");
        this.Append("</tr>");
    }

    /// <summary>
    /// Writes the new-row prompt as one info cell spanning the data columns, then a 4px separator
    /// row.
    /// </summary>
    protected void RenderNewRow(WebGridTable table, WebGridFormatStyle style, string styleClass, int columnCount)
    {
        WebGridFormatStyle newRowStyle = table.NewRowCellStyle.Style;
        string newRowClass = this.BuildStyleClass(newRowStyle, table.NewRowCellStyle.ClassName);
        this.Append("<tr type='NewRow' ");
        this.Append("style='");
        string height;
        // The new-row style's own height wins. An empty one falls back to the header style's
        // height.
        if (!newRowStyle.Height.IsEmpty)
        {
            height = newRowStyle.Height.ToString();
        }
        else
        {
            height = style.Height.ToString();
        }
        this.Append("height:" + height);
        this.Append("'");
        if (table.IsUseColumnSet)
        {
            this.Append(" csRowPos=0");
            // The h attribute carries the first column-set row's layout height, separate from the
            // style height.
            this.Append(" h=" + table.ColumnSets[0].FindLayout(0, 0).Height);
        }
        this.Append(">");
        int prefixCount = this.RenderIndentCells(table, styleClass, style, "NewRow");
        this.Append("<td type='NewRowInfoCell' class='" + newRowClass + "' ");
        this.Append("style='");
        this.WriteFormatRulesIfEmitted(newRowStyle);
        this.Append("'");
        // Child tables span one column fewer. For example, columnCount 5 becomes 4, giving
        // colSpan=5.
        if (!table.IsRootTable)
        {
            columnCount--;
        }
        if (table.IsUseColumnSet)
        {
            // In column-set mode the info cell also spans downward over all column-set rows.
            this.Append(" rowSpan=" + table.CalculateRowCount(false) + " ");
        }
        // A non-empty NewRowInfoText is shown as is. Otherwise GetLocalizedText looks up
        // "CommonText/NewRowInfo" in the text items and language files.
        this.Append("colSpan=" + (columnCount + 1) + ">" + this.GetLocalizedText(table.NewRowInfoText, "CommonText/NewRowInfo") + "</td>");
        this.Append("");
        if (table.IsUseColumnSet)
        {
            // The first column-set row was already opened above, so this adds rows 1 through
            // ColumnSetRowCount-1, each with its layout height in h.
            for (int rowIndex = 0; rowIndex < (table.ColumnSetRowCount - 1); rowIndex++)
            {
                this.Append("<tr ");
                this.Append("h=" + table.ColumnSets[0].FindLayout(rowIndex + 1, 0).Height);
                this.Append("");
            }
        }
        this.Append("<tr style='height: 4px'>");
        if (!table.IsRootTable)
        {
            // Child tables start the separator with a tree-line spacer cell and reduce the count
            // again, so that cell takes one of the spanned columns.
            this.Append("<td style='padding:0; margin:0'>");
            this.RenderTreeSpacer(new Unit("4px"));
            this.Append("</td>");
            columnCount--;
        }
        // For a child table, columnCount 5 has dropped to 3 by here, so the span is prefixCount +
        // 4. The spacer cell adds one more column.
        this.Append("<td class='" + styleClass + "' width='100%' colSpan=" + (prefixCount + columnCount + 1) + " style='");
        this.WriteFormatRulesIfEmitted(style);
        this.Append("");
        this.Append("");
    }
}
