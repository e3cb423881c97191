/*
 * Writes HTML for a grid table's column-footer band into the renderer's output buffer. It also
 * writes the leading indent cells that line rows up with grouping, hierarchy and row-header
 * columns, and the scrollbar colour CSS declarations. RenderTable builds a wrapping div and table,
 * a thin spacer row, then either one footer row per column-set layout row or a single flat row. It
 * hands each cell to RenderColumnCell, which merges footer and cell styles and writes footer text
 * plus any aggregate. Everything goes through Append, so calls must run in the order the markup
 * should appear.
 */
using System.Web.UI.WebControls;
using NorroRa.WebUI.WebGrid;

    internal partial class GridRenderer : CssStyleWriter {

        /// <summary>
        /// Writes the cells that precede a row's data cells and returns how many it wrote. For
        /// example, a child table with two grouped columns in a hierarchical layout with row
        /// headers returns 1 + 2 + 1 + 1 = 5.
        /// </summary>
        protected int RenderIndentCells(WebGridTable table, string cssClass, WebGridFormatStyle style, string rowType) {
            int count = 0;

            bool do_props = true;

            // New and filter rows pass false into both CalculateRowCount and RenderRowHeader.
            if (rowType == "NewRow" || rowType == "FilterRow") {
                do_props = false;
            }

            int rowSpan = table.CalculateRowCount(do_props);
            // For those same rows a visible preview row reduces the span by one, so a computed
            // count of 3 becomes a rowSpan of 2.
            if ((rowType == "NewRow" || rowType == "FilterRow") && table.PreviewRowVisible) {
                rowSpan--;
            }

            // Child tables get one extra leading cell. When the parent shows row headers it holds
            // a tree spacer of the style's height, defaulting to 20px; otherwise it is an empty
            // 1px-wide cell.
            if (!(table.IsRootTable)) {
                if (table.ParentTable.ResolvedRowHeaders == RowHeaders.Yes) {
                    Append("<td class='DefRHH' ");

                    if (DisableHtmlEncoding) {
                        Append("valign=top style='margin:0; padding:0; width:22px' ");
                    }
                    // With column sets the cell spans every layout row, so it runs down the whole
                    // multi-row record.
                    if (table.IsUseColumnSet) {
                        Append("rowSpan=");
                        Append(rowSpan.ToString());
                        Append(" height=100% ");
                    }

                    Append(">");
                    Unit u = style.Height;
                    if (u.IsEmpty) {
                        u = new Unit("20px");
                    }
                    RenderTreeSpacer(u);
                    Append("");
                } else {
                    Append("<td width='1px'></td>");
                }
                count++;
            }

            // One narrow cell per grouped column. The left border is removed on all but the first
            // cell. The right border is removed on all but the last, and also on the last when a
            // hierarchy cell follows.
            for (int i = 0; i < table.GroupedColumns.Count; i++) {

                Append("<td type='ColHeader' class='" + cssClass + "' style='");
                WriteFormatRulesIfEmitted(style);

                Append("width: 16 px;");
                if (i > 0) {
                    Append("border-left-width: 0px;");
                }

                if (i + 1 < table.GroupedColumns.Count || Layout.Hierarchical) {
                    Append("border-right-width: 0px;");
                }

                Append("' ");

                if (table.IsUseColumnSet) {
                    Append("rowSpan=");
                    Append(rowSpan.ToString());
                    Append(" ");
                }

                Append("");

                count++;
            }

            if (Layout.Hierarchical) {
                Append("<td type='ColHeader' class='" + cssClass + "' style='");
                WriteFormatRulesIfEmitted(style);
                Append("width: 22 px;");
                // Drops the left border when a grouping cell precedes it; for child tables the
                // first counted cell is the parent spacer, so the threshold is more than one.
                if (table.IsRootTable ? count > 0 : count > 1) {
                    Append("border-left-width: 0px;");
                }
                Append("' ");
                if (table.IsUseColumnSet) {
                    Append("rowSpan=");
                    Append(rowSpan.ToString());
                    Append(" ");
                }
                Append("");
                count++;
            }

            // Row headers appear when the table says Yes, or when it says Default and the grid
            // layout says Yes.
            if (table.RowHeaders == RowHeaders.Yes ||
                (table.RowHeaders == RowHeaders.Default && Layout.RowHeaders == RowHeaders.Yes)) {
                RenderRowHeader(table, cssClass, style, rowType, "RowHeader", do_props);
                count++;
            }

            // The preview-row header cell appears only when the preview row is both visible and
            // expandable.
            if (table.PreviewRowVisible && table.PreviewRowSettings.Expandable) {
                RenderRowHeader(table, cssClass, style, rowType, "PRHeader", do_props);
                count++;
            }

            return count;
        }

        /// <summary>
        /// Writes nothing unless column footers are visible. Otherwise it emits a div whose id
        /// joins the grid name, table name and, for child tables, the sub-table id. Inside is a
        /// fixed-layout table with the column group, a spacer row and the footer cells.
        /// </summary>
        internal void RenderTable(WebGridTable table, WebGridColumnCollection columns) {
            WebGridFormatStyle style, spacerStyle;
            string styleClass;
            int colSpan;

            if (!table.IsColumnFootersVisible) {
                return;
            }

            style = table.FooterCellStyle.Style;
            spacerStyle = new WebGridFormatStyle();
            styleClass = BuildStyleClass(style, table.FooterCellStyle.ClassName);
            // The spacer style copies the footer style but clears its font size, so its emitted
            // rules carry no font size alongside the inline 1px one.
            spacerStyle.CopyFrom(style);
            spacerStyle.Font.Size = FontUnit.Empty;

            string subId = "";
            // The underscore-prefixed sub-id is appended to the div id and also written as the
            // table's subId attribute.
            if (!table.IsRootTable) {
                subId = "_" + table.activeRows.tblSubID;
            }

            Append("<div id='dvCF_" + Grid.name + "_" + table.Name + subId + "'");
            Append(" style='");
            Append("width:100%; overflow: hidden;");
            Append("'>");

            Append("<table ");
            if (subId != "") {
                Append("subId='" + subId + "' ");
            }

            Append("gridId='" + Grid.name + "' tblName='" + table.Name + "' ");
            Append("onselectstart='return false;' ");

            Append("cellspacing=" + Layout.CellSpacingDefault +
                " cellpadding=" + Layout.CellPaddingDefault +
                " style='table-layout:fixed;");
            Append("cursor: default;");
            Append("'>");

            RenderColumnGroup(table, table.Columns);

            // The spacer cell spans the extra leading columns, the visible columns and one more
            // for the trailing filler cell; for example, 2 extra plus 5 visible gives 8.
            if (table.IsUseColumnSet) {
                colSpan = CountExtraColumns(table) + table.CountVisibleColumns() + 1;
            } else {
                colSpan = CountExtraColumns(table) + table.Columns.GetVisibleColumnsCount() + 1;
            }

            Append("<tr>");
            if (!table.IsRootTable) {
                Append("<td style='HEIGHT: 4px; PADDING:0; MARGIN:0'>");
                RenderTreeSpacer(new Unit("4px"));
                Append("</td>");
                // Child tables write the tree spacer cell first and subtract two from the span, so
                // the 8 above becomes 6.
                colSpan -= 2;
            }
            Append("<td colSpan=" + colSpan);
            Append(" class='" + styleClass + "' ");
            Append("style='FONT-SIZE: 1px; HEIGHT: 4px; MARGIN:0; PADDING:0");
            WriteFormatRulesIfEmitted(spacerStyle);
            Append("'");
            Append(">");
            Append("&nbsp;</td>");
            Append("");

            Append("<tr ");
            if (table.IsUseColumnSet) {
                // The first footer row takes its height from the layout at row 0, column 0 of the
                // first column set, so column-set tables need at least one set.
                Append("style='height:" + table.ColumnSets[0].FindLayout(0, 0).Height.ToString() + "'");
            }
            Append(">");
            // RenderFooterCells writes the leading footer cells before the column cells.
            RenderFooterCells(table, styleClass, style);

            if (table.IsUseColumnSet) {
                bool fillerRendered = false;

                // One table row per layout row; rows after the first open their own tr carrying
                // csRowPos and that row's height.
                for (int row = 0; row < table.ColumnSetRowCount; row++) {
                    if (row > 0) {
                        Append("<tr ");
                        Append("csRowPos=" + row.ToString());
                        Append(" style='height:" + table.ColumnSets[0].FindLayout(row, 0).Height.ToString() + "'");
                        Append(">");
                    }

                    foreach (WebGridColumnSet columnSet in table.ColumnSets) {
                        if (!columnSet.Visible) { continue; }
                        for (int j = 0; j < columnSet.ColumnCount; j++) {
                            WebGridColumn column = columnSet.GetColumnAt(row, j);
                            if (column != null) {
                                RenderColumnCell(column, table);
                            } else {
                                // An empty position gets a filler cell only when its layout's
                                // Spanned value is 0; positions with another Spanned value emit
                                // nothing.
                                WebGridRowLayout cellLayout = columnSet.FindLayout(row, j);
                                if (cellLayout.Spanned == 0) {
                                    RenderDataCell(table, cellLayout, null, "EFCell");
                                }
                            }
                        }
                    }

                    // The root table's full-width filler cell is written once, in the first layout
                    // row only.
                    if (table.IsRootTable && !fillerRendered) {
                        fillerRendered = true;
                        Append("<td noWrap style='width:100%'>&nbsp;</td>");
                    }

                    if (row < table.ColumnSetRowCount - 1) {
                        Append("");
                    }
                }
            } else {
                // Flat layout writes the visible columns in the given order. It skips grouped
                // columns when the table hides them (Yes) or defers to a grid layout that hides
                // them (AsLayout).
                foreach (WebGridColumn column in columns) {
                    if (!column.Visible) { continue; }

                    if (column.IsGrouped) {
                        if (table.HideColumnsWhenGrouped == HideColumns.Yes ||
                            (table.HideColumnsWhenGrouped == HideColumns.AsLayout &&
                            Layout.HideColumnsWhenGrouped == HideColumns.Yes
                            )) {
                            continue;
                        }
                    }

                    RenderColumnCell(column, table);
                }

                Append("<td noWrap style='width:100%'>&nbsp;</td>");
            }

            Append("");
            Append("</table>");

            Append("</div>");
        }

        /// <summary>
        /// Writes one footer cell. Its class combines the footer rule's class, the column's own CSS
        /// class and, when the column has inline style values, a generated class built from table
        /// and column names. For example, table Orders and column Total pass "Orders-Total" to
        /// BuildClientId.
        /// </summary>
        protected void RenderColumnCell(WebGridColumn column, WebGridTable table) {
            StyleDefinition footerRule = column.FooterStyleRule;
            string cellMarkup = "";
            string ruleClass = "";
            WebGridFormatStyle fmt = new WebGridFormatStyle();
            WebGridRowLayout rowLayout = null;

            if (table.IsUseColumnSet) {
                rowLayout = table.FindRowLayout(column.Name);
            }
            ruleClass = footerRule.ClassName;
            fmt.CopyFrom(footerRule.Style);

            if (!column.CellStyle.IsEmpty()) {
                if (column.CellStyle.CssClass != "") {
                    fmt.CssClass = fmt.CssClass + " " + column.CellStyle.CssClass;
                }
                if (!column.CellStyle.IsStyleEmpty()) {
                    fmt.CssClass = fmt.CssClass + " " + BuildClientId(column.Table.Name + "-" + column.Name);
                }
            }

            // The cell markup is computed once and written inline only in the DisableHtmlEncoding
            // branch below.
            cellMarkup = RenderCellMarkup(table, rowLayout, true, false, false);

            Append("<td class='" + BuildStyleClass(fmt, ruleClass) + " " + BuildCellMarkup(table, rowLayout, true, false, false) + "' style='");
            WriteFormatRulesIfEmitted(fmt);

            // With DisableHtmlEncoding set, the column's cell style, the table footer style and
            // the cell markup are also written inline. Otherwise flat tables strip the left and
            // top borders.
            if (DisableHtmlEncoding) {
                if (!column.CellStyle.IsEmpty()) {
                    WriteFormatRules(column.CellStyle);
                }
                WriteFormatRules(table.FooterCellStyle.Style);
                Append(cellMarkup);
            } else if (!table.IsUseColumnSet) {
                Append("border-left:0; border-top:0;");
            }

            Append("'");
            if (!fmt.Wrap) {
                Append(" noWrap ");
            }

            // Column-set cells record their row, column and column-set position as attributes, and
            // write colSpan or rowSpan only when greater than one.
            if (table.IsUseColumnSet && rowLayout != null) {
                Append(" r=" + rowLayout.Row.ToString() + " c=" + rowLayout.Col.ToString() + " cs=" + rowLayout.OwnerColumnSet.Position);
                if (rowLayout.ColSpan > 1)    Append(" colSpan=" + rowLayout.ColSpan);
                if (rowLayout.RowSpan > 1)    Append(" rowSpan=" + rowLayout.RowSpan);
            }

            Append(">");

            // With DisableHtmlEncoding set, only the function name is written in brackets. Root
            // tables aggregate over ungroupedRowsRoot, which is created on first use with the
            // table as owner. Child tables aggregate over the parent collection of their active
            // rows.
            if (column.AggregateFunction != AggregateFunctions.None) {
                if (!fmt.Wrap) {
                    Append("<nobr>");
                }
                Append(column.FooterText + " ");

                if (DisableHtmlEncoding) {
                    Append("[" + column.AggregateFunction.ToString() + "]");
                } else if (table.IsRootTable) {
                    if (table.ungroupedRowsRoot == null) {
                        table.ungroupedRowsRoot = new WebGridRowCollection();
                        table.ungroupedRowsRoot.OwnerTable = table;
                    }
                    RenderAggregate(table.ungroupedRowsRoot, column, null);
                } else {
                    RenderAggregate(table.activeRows.ParentCollection, column, null);
                }

                if (!fmt.Wrap) {
                    Append("</nobr>");
                }
            } else if (column.FooterText != "") {
                Append(column.FooterText);
            } else {
                Append("");
            }

            Append("");
        }

        /// <summary>
        /// Appends one scrollbar colour declaration for each non-empty colour in the layout's
        /// scrollbar style. Each value is "#" followed by tohex of the colour's ARGB integer.
        /// Nothing is written when the whole style is empty.
        /// </summary>
        internal void RenderScrollBarStyle() {
            if (Layout.ScrollBarStyle.IsEmpty()) {
                return;
            }

            if (!Layout.ScrollBarStyle.ArrowColor.IsEmpty) {
                Append(" scrollbar-arrow-color: #" + tohex(Layout.ScrollBarStyle.ArrowColor.ToArgb()) + ";");
            }
            if (!Layout.ScrollBarStyle.BaseColor.IsEmpty) {
                Append(" scrollbar-base-color: #" + tohex(Layout.ScrollBarStyle.BaseColor.ToArgb()) + ";");
            }
            if (!Layout.ScrollBarStyle.DarkShadowColor.IsEmpty) {
                Append(" scrollbar-darkshadow-color: #" + tohex(Layout.ScrollBarStyle.DarkShadowColor.ToArgb()) + ";");
            }
            if (!Layout.ScrollBarStyle.FaceColor.IsEmpty) {
                Append(" scrollbar-face-color: #" + tohex(Layout.ScrollBarStyle.FaceColor.ToArgb()) + ";");
            }
            if (!Layout.ScrollBarStyle.HighlightColor.IsEmpty) {
                Append(" scrollbar-highlight-color: #" + tohex(Layout.ScrollBarStyle.HighlightColor.ToArgb()) + ";");
            }
            if (!Layout.ScrollBarStyle.LightColor.IsEmpty) {
                Append(" scrollbar-3dlight-color: #" + tohex(Layout.ScrollBarStyle.LightColor.ToArgb()) + ";");
            }
            if (!Layout.ScrollBarStyle.ShadowColor.IsEmpty) {
                Append(" scrollbar-shadow-color: #" + tohex(Layout.ScrollBarStyle.ShadowColor.ToArgb()) + ";");
            }
            if (!Layout.ScrollBarStyle.TrackColor.IsEmpty) {
                Append(" scrollbar-track-color: #" + tohex(Layout.ScrollBarStyle.TrackColor.ToArgb()) + ";");
            }
        }
    }
