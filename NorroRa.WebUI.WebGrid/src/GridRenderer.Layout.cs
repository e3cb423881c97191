/*
 * Turns the grid's table hierarchy into named CSS format rules and drives the top-level render
 * sequence. Each Apply method treats a null argument as the grid's root table and writes rules
 * through WriteFormatRule, with class names built from table, column, set or condition names. All
 * of them except ApplyColumnSetStyles then recurse into child tables, so one call on the root
 * covers the whole tree. RebindRowsAndColumns picks the column and row collections that the
 * renderer keeps, and RebuildLayout renders from those collections, falling back to the root
 * table's own when not custom rendering.
 */
#pragma warning disable 1591

    using NorroRa.WebUI.WebGrid;
    using System.Web.UI.WebControls;
    
    
    internal partial class GridRenderer : CssStyleWriter
    {
        
        /// <summary>
        /// Process newlly created format condition.
        /// </summary>
        /// <param name="table">Current table. If value is null then use root table.</param>
        protected void ApplyFormatConditions(WebGridTable table)
        {
            // A null argument only comes from the outermost call, because the recursive calls
            // below always pass a child table.
            if ((table == null))
            {
                table = this.Grid.RootTable;
            }
            WebGridFormatConditionCollection conditions = table.FormatConditions;
            // Each condition becomes a rule named after its table and itself, so table "Orders"
            // with condition "Late" yields class "Orders-Late".
            if ((conditions.Count > 0))
            {
                conditions = table.FormatConditions;
                foreach (WebGridFormatCondition condition in conditions)
                {
                    this.WriteFormatRule(condition.FormatStyle, ((table.Name + "-") 
                                + condition.Name));
                }
            }
            // Recursion runs even when this table has no conditions, so conditions on nested
            // tables are still written.
            foreach (WebGridTable childTable in table.ChildTables)
            {
                this.ApplyFormatConditions(childTable);
            }
        }
        
        /// <param name="table">Current table. If value is null then use root table.</param>
        protected void ApplyTableStyles(WebGridTable table)
        {
            if ((table == null))
            {
                table = this.Grid.RootTable;
            }
            if ((table != null))
            {
                // A non-empty TableHeaderStyle takes precedence; otherwise the header cell style
                // is written under the same name, so a "TableHeader-<name>" rule is written either
                // way.
                if ((table.TableHeaderStyle.IsEmpty() == false))
                {
                    this.WriteFormatRule(table.tableHeaderStyle, ("TableHeader-" 
                                    + table.Name));
                }
                else
                {
                    this.WriteFormatRule(table.HeaderCellStyle.Style, ("TableHeader-" 
                                    + table.Name));
                }
                // Each remaining style is written only when non-empty, named by a prefix plus the
                // table name, for example "Footer-Orders".
                if ((table.HeaderStyle.IsEmpty() == false))
                {
                    this.WriteFormatRule(table.HeaderStyle, ("Header-" 
                                    + table.Name));
                }
                if ((table.FooterStyle.IsEmpty() == false))
                {
                    this.WriteFormatRule(table.FooterStyle, ("Footer-" 
                                    + table.Name));
                }
                if ((table.GroupTotalStyle.IsEmpty() == false))
                {
                    this.WriteFormatRule(table.GroupTotalStyle, ("GroupTotal-" 
                                    + table.Name));
                }
                if ((table.ButtonStyle.IsEmpty() == false))
                {
                    this.WriteFormatRule(table.ButtonStyle, ("Button-" 
                                    + table.Name));
                }
                if ((table.PreviewRowSettings.Style.IsEmpty() == false))
                {
                    this.WriteFormatRule(table.PreviewRowSettings.Style, ("PreviewRow-" 
                                    + table.Name));
                }
                if ((table.HyperlinkStyle.IsEmpty() == false))
                {
                    this.WriteFormatRule(table.HyperlinkStyle, ("Hyperlink-" 
                                    + table.Name));
                }
                if ((table.RowHeaderStyle.IsEmpty() == false))
                {
                    this.WriteFormatRule(table.RowHeaderStyle, ("RowHeader-" 
                                    + table.Name));
                }
                if ((table.SortedColumnStyle.IsEmpty() == false))
                {
                    this.WriteFormatRule(table.SortedColumnStyle, ("Sort-" 
                                    + table.Name));
                }
                // When the backing childTables field is null, the walk stops at this table.
                if ((table.childTables != null))
                {
                    foreach (WebGridTable childTable in table.ChildTables)
                    {
                        // A child without its own layout takes the parent's before recursing, so a
                        // grandchild with no layout then receives that same inherited layout.
                        if ((childTable.layout == null))
                        {
                            childTable.layout = table.layout;
                        }
                        this.ApplyTableStyles(childTable);
                    }
                }
            }
        }
        
        /// <summary>
        /// Process existed column set.
        /// </summary>
        /// <param name="table">Current table. If value is null then use root table.</param>
        protected void ApplyColumnSetStyles(WebGridTable table)
        {
            if ((table == null))
            {
                table = this.Grid.RootTable;
            }
            // Rules are written only when the table uses column sets, and only for this table's
            // sets, because this method does not recurse.
            if (((table != null) 
                        && (table.IsUseColumnSet == true)))
            {
                foreach (WebGridColumnSet columnSet in table.ColumnSets)
                {
                    if ((columnSet.HeaderStyle.IsStyleEmpty() == false))
                    {
                        // No separator comes between the table name and "CS-", so table "Orders"
                        // with set "Ship" yields "OrdersCS-Ship".
                        this.WriteFormatRule(columnSet.HeaderStyle, (((table.Name + "CS-") 
                                        + columnSet.Name)));
                    }
                }
            }
        }
        
        /// <param name="table">Current table. If value is null then use root table.</param>
        protected void ApplyTableCssClasses(WebGridTable table)
        {
            if ((table == null))
            {
                table = this.Grid.RootTable;
            }
            if ((table != null))
            {
                // The row cell definition carries its own class name; when UseParent is true, no
                // rule is written for this table.
                StyleDefinition definition = table.RowCellStyle;
                if ((definition.UseParent == false))
                {
                    this.WriteFormatRule(definition.Style, definition.ClassName);
                }
                if ((table.childTables != null))
                {
                    foreach (WebGridTable childTable in table.ChildTables)
                    {
                        this.ApplyTableCssClasses(childTable);
                    }
                }
            }
        }
        
        /// <summary>
        /// Process items with "-Alt" append.
        /// </summary>
        /// <param name="table">Current table. If value is null then use root table.</param>
        protected void ApplyColumnStyles(WebGridTable table)
        {
            if ((table == null))
            {
                table = this.Grid.RootTable;
            }
            if ((table != null))
            {
                foreach (WebGridColumn column in table.Columns)
                {
                    // headerStyle is built for every column, even when no header rule is written,
                    // because the footer rule below merges from it.
                    WebGridFormatStyle headerStyle = new WebGridFormatStyle();
                    if ((column.HeaderStyle.IsEmpty() == false))
                    {
                        // The column's own header settings are copied first and the table's header
                        // cell style is merged in after them; the rule is named like
                        // "Header-Orders-Date".
                        headerStyle.CopyFrom(column.HeaderStyle);
                        headerStyle.MergeFrom(table.HeaderCellStyle.Style);
                        this.WriteFormatRule(headerStyle, ((("Header-" + table.Name) 
                                        + ("-" + column.Name))));
                    }
                    else
                    {
                        // Without a column header style, headerStyle holds only the table's header
                        // cell style and no header rule is written for this column.
                        headerStyle.CopyFrom(table.HeaderCellStyle.Style);
                    }
                    WebGridFormatStyle alternateStyle = new WebGridFormatStyle();
                    // The alternate style starts from the column's own cell style only, without
                    // the table's row cell style that the normal cell rule merges in.
                    alternateStyle.CopyFrom(column.CellStyle);
                    // The normal cell rule for table "Orders" and column "Date" is named
                    // "Orders-Date".
                    if (((column.cellStyle != null) 
                                && (column.cellStyle.IsEmpty() == false)))
                    {
                        WebGridFormatStyle cellStyle = new WebGridFormatStyle();
                        cellStyle.CopyFrom(column.CellStyle);
                        cellStyle.MergeFrom(table.RowCellStyle.Style);
                        this.WriteFormatRule(cellStyle, ((table.Name + "-") 
                                        + column.Name));
                    }
                    if (((alternateStyle != null) 
                                && (alternateStyle.IsEmpty() == false)))
                    {
                        // The alternate rule needs the renderer's layout to have alternating
                        // colors on and a non-empty alternating row style; it is then named like
                        // "Orders-Date-Alt".
                        if (((this.Layout.AlternatingColors == true) 
                                    && (this.Layout.AlternatingRowStyle.IsEmpty() == false)))
                        {
                            alternateStyle.MergeFrom(this.Layout.AlternatingRowStyle);
                            this.WriteFormatRule(alternateStyle, ((table.Name 
                                            + ("-" 
                                            + (column.Name + "-Alt")))));
                        }
                    }
                    // Column button rules follow the pattern "Button-<table>-<column>".
                    if ((column.ButtonStyle.IsEmpty() == false))
                    {
                        this.WriteFormatRule(column.ButtonStyle, ((("Button-" + table.Name) 
                                        + ("-" + column.Name))));
                    }
                    if ((column.FooterStyle.IsEmpty() == false))
                    {
                        // The footer merges from headerStyle, so it takes settings from the column
                        // header plus table header cell style, or from the table header cell style
                        // alone; the rule is named like "Footer-Orders-Date".
                        WebGridFormatStyle footerStyle = new WebGridFormatStyle();
                        footerStyle.CopyFrom(column.FooterStyle);
                        footerStyle.MergeFrom(headerStyle);
                        this.WriteFormatRule(footerStyle, ((("Footer-" + table.Name) 
                                        + ("-" + column.Name))));
                    }
                }
                // Child tables are processed only after every column of this table has been
                // written.
                if ((table.childTables != null))
                {
                    foreach (WebGridTable childTable in table.ChildTables)
                    {
                        this.ApplyColumnStyles(childTable);
                    }
                }
            }
        }
        
        /// <param name="table">Current table. If value is null then use root table.</param>
        protected void ApplyNestedCssClasses(WebGridTable table)
        {
            if ((table == null))
            {
                table = this.Grid.RootTable;
            }
            if ((table != null))
            {
                StyleDefinition definition = table.RowCellStyle;
                if ((definition.UseParent == false))
                {
                    this.WriteFormatRule(definition.Style, definition.ClassName);
                }
                if ((table.childTables != null))
                {
                    foreach (WebGridTable childTable in table.ChildTables)
                    {
                        this.ApplyNestedCssClasses(childTable);
                    }
                }
            }
        }
        
        /// <param name="table">Current table. If value is null then use root table.</param>
        protected void ApplyChildTableCssClasses(WebGridTable table)
        {
            if ((table == null))
            {
                table = this.Grid.RootTable;
            }
            if ((table != null))
            {
                StyleDefinition definition = table.RowCellStyle;
                if ((definition.UseParent == false))
                {
                    this.WriteFormatRule(definition.Style, definition.ClassName);
                }
                if (table.childTables != null)
                {
                    foreach (WebGridTable childTable in table.ChildTables)
                    {
                        this.ApplyChildTableCssClasses(childTable);
                    }
                }
            }
        }
        
        /// <summary>
        /// Sets the column and row collections that RebuildLayout later renders from.
        /// </summary>
        internal void RebindRowsAndColumns()
        {
            // With DisableHtmlEncoding set, the collections are rebuilt through BuildColumns and
            // BuildRows from their current values; otherwise the root table's own collections are
            // used directly.
            if (this.DisableHtmlEncoding)
            {
                this.columnCollection = this.BuildColumns(this.columnCollection);
                this.rowCollection = this.BuildRows(this.rowCollection, this.columnCollection);
            }
            else
            {
                this.columnCollection = this.Grid.RootTable.Columns;
                this.rowCollection = this.Grid.RootTable.Rows;
            }
            // Only when the grid has no data source are existing rows and cells linked back to the
            // root table and the chosen collections.
            if (((this.Grid.DataSource == null) 
                        && (this.rowCollection != null)))
            {
                if ((this.rowCollection.Count > 0))
                {
                    foreach (WebGridRow row in this.rowCollection)
                    {
                        row.table = this.Grid.RootTable;
                        row.parentCollectionRef = this.rowCollection;
                        foreach (WebGridCell cell in row.Cells)
                        {
                            // Each cell finds its column by PositionIndex, so a cell at position 2
                            // gets the third column; every PositionIndex must be a valid index
                            // into columnCollection.
                            cell.ColumnData = this.columnCollection[cell.PositionIndex];
                            cell.Row = row;
                        }
                    }
                }
            }
            // This step runs after the linking above; the callback handler is initialized with
            // null, and BuildGroupRows then replaces rowCollection with its result.
            if (this.DisableHtmlEncoding)
            {
                new GridCallbackHandler(this.Grid).Initialize(null);
                this.rowCollection = this.BuildGroupRows(this.Grid.RootTable, this.rowCollection, this.columnCollection);
            }
        }
        
        /// <summary>
        /// Uses whatever RebindRowsAndColumns last stored, falling back to the root table's
        /// collections.
        /// </summary>
        internal void RebuildLayout()
        {
            WebGridColumnCollection columns = this.columnCollection;
            WebGridRowCollection rows = this.rowCollection;
            // In custom rendering the stored collections are passed on even when null.
            if (!this.Grid.IsCustomRendering)
            {
                if ((columns == null))
                {
                    columns = this.Grid.RootTable.Columns;
                }
                if ((rows == null))
                {
                    rows = this.Grid.RootTable.Rows;
                }
            }
            // The sections are written in this fixed order, so frame start opens the output and
            // frame end closes it after the status bar and editors.
            this.RenderFrameStart();
            this.RenderGroupByBox();
            this.RenderTableHeader(this.Grid.RootTable);
            this.RenderTable2(this.Grid.RootTable, columns);
            this.RenderGridTable(this.Grid.RootTable, columns, rows);
            this.RenderTable(this.Grid.RootTable, columns);
            this.RenderStatusBar();
            this.WriteEditors();
            this.RenderFrameEnd();
        }
    }
