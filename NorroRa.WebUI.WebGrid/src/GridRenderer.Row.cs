/*
 * Writes the HTML for one grid row into the output buffer and recurses through group children and
 * self-referencing children. The row's height is resolved and OnInitializeRow is raised first; a
 * row hidden by then writes nothing. A group header row writes a tbody with indent cells, a toggle
 * image and a caption cell spanning the remaining columns, then an empty placeholder tbody for
 * unloaded groups, then its children. A record row writes a tr carrying key, group and
 * self-referencing attributes, updates the grid's selected object, writes its cells and preview
 * row, and may add a HierRecord row that holds child tables. Group totals follow unless a
 * LoadGroup fly postback is running.
 */
using NorroRa.WebUI.WebGrid;
using System;
using System.Collections;
using System.Data;
using System.Web.UI.WebControls;

internal partial class GridRenderer : CssStyleWriter
{
    /// <summary>
    /// Precondition: row.table must be set, because it is read during height resolution and
    /// throughout both branches.
    /// </summary>
    internal void RenderRow(WebGridRow row)
    {
        // Height falls back in three steps: the row's own height, then the table's
        // RowHeightDefault, then the layout's. A row with no height, in a table with no default,
        // under a layout default of 20px gets 20px.
        Unit height = row.Height;
        if (height == Unit.Empty)
        {
            if (row.table.RowHeightDefault.IsEmpty)
            {
                height = this.Layout.RowHeightDefault;
            }
            else
            {
                height = row.table.RowHeightDefault;
            }
        }
        // The event is raised before Visible is checked, so a handler can hide the row. A hidden
        // row returns here, which also skips the group total at the end.
        this.Grid.OnInitializeRow(row);
        if (!row.Visible)
        {
            return;
        }

        WebGridTable table = row.table;
        WebGridRow parentGroupRow = row.parentRow;
        StyleDefinition rowHeaderStyle = table.RowHeaderCellStyle;
        StyleDefinition groupStyle = table.GroupRowCellStyle;

        // Group header branch: the whole header sits in its own tbody so the client can show or
        // hide its children independently.
        if (row.Type == RowType.GroupHeader)
        {
            this.Append("<tbody><tr ");
            // Expanded is only ever set to true here and never cleared. A row that is already
            // Expanded stays so even when its group mode is collapsed.
            if ((row.ChildrenLoaded || row.HasGrouppedChilds()) && (row.groupValue.EffectiveGroupMode == GroupMode.Expanded))
            {
                row.Expanded = true;
            }
            // With DisableHtmlEncoding set, every group header is forced open whatever its group
            // mode.
            if (this.DisableHtmlEncoding)
            {
                row.Expanded = true;
            }
            // Expanded and the loaded flag are bools, so their ToString writes "True" or "False"
            // into the attributes.
            this.Append("type='GroupHeader' expanded='" + row.Expanded + "' ");
            this.Append("hasParent='" + (parentGroupRow != null).ToString() + "' ");
            this.Append("position=" + row.positionValue + " ");
            this.Append("groupIndex=" + row.groupValue.Index + " ");
            this.Append("childrenLoaded='" + row.ChildrenLoaded.ToString() + "' ");
            this.Append("fullPath='" + row.GetGroupRowLevel() + "' ");
            if (parentGroupRow != null)
            {
                this.Append("parentIndex=" + parentGroupRow.Position.ToString() + " ");
            }
            this.Append("style='height:");
            // A height on the group row cell style overrides the height resolved above, for group
            // headers only.
            if ((table.GroupRowCellStyle.Style != null) && !table.GroupRowCellStyle.Style.Height.IsEmpty)
            {
                height = table.GroupRowCellStyle.Style.Height;
            }
            this.Append(height.ToString());
            // The header starts hidden only when it has a parent group and some ancestor is
            // collapsed.
            if ((parentGroupRow != null) && row.HasCollapsedParents() && (!row.Parent.Expanded || !row.Parent.Expanded))
            {
                this.Append("; display: none;");
            }
            this.Append("'>");

            // Hierarchical child tables get a leading 22px cell. A spacer that continues from the
            // parent is used when the row sits inside a group, and a plain spacing cell otherwise.
            if (this.Layout.Hierarchical && !table.IsRootTable)
            {
                this.Append("<td noWrap style='margin:0; padding:0; width: 22px'>");
                if (row.parentRow != null)
                {
                    this.RenderTreeSpacer(height);
                }
                else
                {
                    this.RenderSpacing(height, true, false);
                }
                this.Append("");
            }
            // One 16px indent cell is written per enclosing group level, so a header at group
            // index 2 gets two indent cells.
            for (int i = 0; i < row.groupValue.Index; i++)
            {
                this.Append("<td style='width: 16px; ");
                this.Append("'>&nbsp;</td>");
            }

            this.Append("<td type='GroupCell' class='" + this.BuildStyleClass(groupStyle.Style, groupStyle.ClassName) + "' align='middle' style='width:16px;");
            this.WriteFormatRulesIfEmitted(groupStyle.Style);
            this.Append("border-right-width: 0px;");
            this.Append("'>");
            // The collapse image is shown when the row is expanded, or when no parent is
            // collapsed, the effective mode is Expanded and there are grouped children. Every
            // other case shows the expand image.
            if (row.Expanded || ((!row.HasCollapsedParents() && (row.groupValue.EffectiveGroupMode == GroupMode.Expanded)) && row.HasGrouppedChilds()))
            {
                this.Append("<img align='absmiddle' onclick='wg_tgrow(this)' src='" + this.Layout.ImageSettings.Folder + this.Layout.ImageSettings.CollapseImage + "'>");
            }
            else
            {
                this.Append("<img align='absmiddle' onclick='wg_tgrow(this)' src='" + this.Layout.ImageSettings.Folder + this.Layout.ImageSettings.ExpandImage + "'>");
            }
            this.Append("</td>");

            // Default defers to the layout's HideColumnsWhenGrouped setting.
            HideColumns hideColumns = table.HideColumnsWhenGrouped;
            if (hideColumns == HideColumns.Default)
            {
                hideColumns = this.Layout.HideColumnsWhenGrouped;
            }

            // colSpan must cover every column to the right of the toggle cell. Without column
            // sets, with 5 visible columns, 2 grouped columns and group index 1, it starts at
            // 5+2-1-1=5; a hierarchical layout adds 1, row headers add 1, and the root table adds
            // 1, giving 8.
            int colSpan = 0;
            if (table.IsUseColumnSet)
            {
                // Column sets also add one for non-root tables and subtract one when the preview
                // row is hidden.
                colSpan = (table.CountVisibleColumns() + table.groupedColumns.Count) - row.groupValue.Index - 1;
                if (!table.IsRootTable)
                {
                    colSpan++;
                }
                if (!table.PreviewRowVisible)
                {
                    colSpan--;
                }
            }
            else
            {
                colSpan = (table.columns.GetVisibleColumnsCount() + table.groupedColumns.Count) - row.groupValue.Index - 1;
            }
            if (this.Layout.Hierarchical)
            {
                colSpan++;
            }
            if ((table.RowHeaders == RowHeaders.Yes) || ((table.RowHeaders == RowHeaders.Default) && (this.Layout.RowHeaders == RowHeaders.Yes)))
            {
                colSpan++;
            }
            // The root table always adds one column. A non-root table without column sets instead
            // drops the grouped columns when they are hidden while grouped.
            if (table.IsRootTable)
            {
                colSpan++;
            }
            else if ((hideColumns == HideColumns.Yes) && !table.IsUseColumnSet)
            {
                colSpan -= table.groupedColumns.Count;
            }

            this.Append("<td type='GroupCell' class='" + this.BuildStyleClass(groupStyle.Style, groupStyle.ClassName) + "' noWrap style='width:100%; ");
            this.WriteFormatRulesIfEmitted(groupStyle.Style);
            this.Append("border-left-width: 0px;");
            // Precondition: a group header row must have at least one cell, because its first cell
            // supplies both the caption text and any extra inline style.
            if (!row.Cells[0].Style.IsEmpty())
            {
                this.WriteFormatRules(row.Cells[0].Style);
            }
            this.Append("' colSpan=" + colSpan.ToString() + ">");
            this.Append(this.FormatGroupRowInfo(row.Cells[0]));
            this.Append("");
            this.Append("</tr></tbody>");

            // The empty placeholder tbody is written only at the deepest grouping level when the
            // children are not yet loaded. Its id is "ty_", then the group level and "_" when
            // there is a parent, then the position, so position 3 with no parent gives "ty_3".
            if (!row.ChildrenLoaded && (row.groupValue.Index == (table.GroupedColumns.Count - 1)))
            {
                this.Append("<tbody id='ty_");
                if (row.parentRow != null)
                {
                    this.Append(row.GetGroupRowLevel() + "_");
                }
                this.Append(row.positionValue + "'></tbody>");
            }
            // Loaded child rows are written recursively after the header's tbody has been closed.
            if (row.childRows != null)
            {
                foreach (WebGridRow childRow in row.childRows)
                {
                    this.RenderRow(childRow);
                }
            }
        }
        else if (row.Type == RowType.Record)
        {
            // In VirtualLoad paging on the root table, outside a fly postback, rows past the first
            // VirtualPageSize positions and rows in unloaded groups write no record markup. With a
            // page size of 50, positions 50 and up stop here. They return early, so the group
            // total at the end is not written a second time.
            if (table.IsRootTable && !this.Grid.isFlyPostBack && (this.Layout.PagingMode == PagingMode.VirtualLoad))
            {
                if ((row.Position > (this.Layout.VirtualPageSize - 1)) || ((row.parentRow != null) && !row.parentRow.ChildrenLoaded))
                {
                    this.RenderGroupTotal(row);
                    return;
                }
            }
            // An indented self-referencing row takes the group parent of its root self-referencing
            // row. This permanently changes row.parentRow, so the group depth below follows that
            // ancestor.
            if (row.selfRefIndentFlag)
            {
                row.parentRow = row.GetRootSelfRefRow().parentRow;
            }

            // The group depth is the parent group's index plus one. A row under a group at index 0
            // gets depth 1, one indent cell, and a wrapping tbody.
            int groupDepth = 0;
            if (row.parentRow != null)
            {
                groupDepth = row.parentRow.groupValue.Index + 1;
            }
            // Format conditions are applied to the row before any of its markup is written, and
            // they are skipped when DisableHtmlEncoding is set.
            if ((table.FormatConditions.Count > 0) && !this.DisableHtmlEncoding)
            {
                foreach (WebGridFormatCondition condition in table.FormatConditions)
                {
                    condition.ApplyCondition(row);
                }
            }
            if (groupDepth > 0)
            {
                this.Append("<tbody>");
            }
            this.Append("<tr ");
            this.Append("type='Record' ");
            this.Append("hasParent='" + (parentGroupRow != null).ToString() + "' ");
            string parentGroupIndex = "0";
            if ((parentGroupRow != null) && (parentGroupRow.groupValue != null))
            {
                parentGroupIndex = parentGroupRow.groupValue.Index.ToString();
            }
            this.Append("parentGroupIndex='" + parentGroupIndex + "' ");
            this.Append("position=" + row.positionValue + " ");
            this.Append("recordIndex=" + row.Position + " ");
            if (row.ForceNoEdit)
            {
                this.Append("noEdit='True' ");
            }
            // A single DataKeyField takes precedence over a composite key. Composite keys are
            // written as keyValue0, keyValue1 and so on, in the order of KeyValues, each
            // HTML-encoded.
            if (table.DataKeyField != "")
            {
                if (row.KeyValue != null)
                {
                    this.Append("keyValue=\"" + this.EncodeHtmlText(row.KeyValue.ToString()) + "\" ");
                }
                else
                {
                    this.Append("keyValue=''");
                }
            }
            else if (table.m_bIsCompositeKey)
            {
                ArrayList keyValues = row.KeyValues;
                for (int i = 0; i < keyValues.Count; i++)
                {
                    this.Append("keyValue" + i.ToString() + "=\"" + this.EncodeHtmlText(keyValues[i].ToString()) + "\" ");
                }
            }
            if (parentGroupRow != null)
            {
                this.Append("parentIndex=" + parentGroupRow.Position.ToString() + " ");
            }
            if (table.IsUseColumnSet)
            {
                this.Append("csRowPos=0 ");
            }
            if (row.Expanded)
            {
                this.Append("childExpanded='True' ");
            }
            if (row.Checked)
            {
                this.Append("isRowChecked=true ");
            }
            // srRC carries the number of self-referencing children, or 0 when the row is marked
            // not expandable.
            if (table.SelfReferencingSettings.Enabled && !this.DisableHtmlEncoding)
            {
                this.Append(" srLevel='" + row.selfRefLevel.ToString() + "' ");
                if (row.SelfRefChildNotExpandable)
                {
                    this.Append(" srRC='0' ");
                }
                else
                {
                    this.Append(" srRC='" + row.SelfRefChildren.Count.ToString() + "' ");
                }
                if (table.SelfReferencingSettings.LoadOnDemand)
                {
                    string parentValue = "";
                    // In load-on-demand mode DataRow must be a DataRowView, or the cast throws
                    // InvalidCastException. A null or DBNull parent value is written as the
                    // literal text "null".
                    object value = ((DataRowView)row.DataRow)[table.SelfReferencingSettings.ParentDataMember];
                    if ((value == null) || (value == DBNull.Value))
                    {
                        parentValue = "null";
                    }
                    else
                    {
                        parentValue = value.ToString();
                    }
                    this.Append(" parentValue=\"" + this.EncodeHtmlText(parentValue) + "\" ");
                }
            }
            // Relation names are written only for hierarchical tables that have child tables,
            // outside the Export fly postback action, and when DisableHtmlEncoding is off.
            if (this.Layout.Hierarchical && table.HasChildTable && !this.DisableHtmlEncoding && (this.Layout.Grid.FlyPostBackAction != "Export") && (table.ChildTables != null))
            {
                this.Append("relNames=\"");
                this.Append(this.Grid.callbackHandler.GetRelationNames(table, row));
                this.Append("\" ");
            }

            this.Append("style='");
            if (table.IsUseColumnSet)
            {
                // With column sets, the height comes from the layout cell at (0,0) of the first
                // column set rather than from the resolved row height.
                this.Append("height: " + table.ColumnSets[0].FindLayout(0, 0).Height.ToString());
            }
            else if (!height.IsEmpty)
            {
                this.Append("height: " + height.ToString());
                this.Append(";");
            }
            // Indented self-referencing rows always start hidden. Other rows start hidden when
            // their group parent or an ancestor is collapsed, and this check is skipped under
            // DisableHtmlEncoding.
            if (row.selfRefIndentFlag)
            {
                this.Append("; display: none;");
            }
            else if ((row.parentRow != null) && !this.DisableHtmlEncoding)
            {
                WebGridRow groupRow = row.parentRow;
                bool checkParent = groupRow.HasCollapsedParents() || !groupRow.Expanded || ((groupRow.groupValue != null) && (groupRow.groupValue.EffectiveGroupMode == GroupMode.Expanded));
                if (checkParent && !(row.Parent.Expanded && row.Parent.Expanded))
                {
                    this.Append("; display: none;");
                }
            }
            this.Append("'>");

            // A selected row registers a new SelectedObject with the grid. Otherwise a pending
            // selection is checked, one from the same table with no element resolved yet, to see
            // whether it points at this row.
            if (row.Selected)
            {
                SelectedObject selected = new SelectedObject();
                selected.table = table;
                selected.Type = "Row";
                if (row.KeyValue != null)
                {
                    selected.keyValue = row.KeyValue.ToString();
                }
                if (row.keyValueList != null)
                {
                    selected.keyValues = row.keyValueList;
                }
                selected.RowIndex = row.Position;
                selected.Element = row;
                if (!table.IsRootTable)
                {
                    selected.elementName = row.GetRootRow().ParentCollection.OwnerTable.activeRows.tblSubID;
                }
                this.Grid.SetSelectedObject(selected);
            }
            else
            {
                SelectedObject pending = this.Grid.selectedObject;
                if ((pending != null) && (pending.Element == null) && (pending.table != null) && (pending.table.Name == table.Name))
                {
                    // With no key stored, the match uses position plus group path. The stored path
                    // uses ";" where GetGroupRowLevel uses "_", so a stored "0;2" matches a row
                    // whose level is "0_2".
                    if ((pending.keyValue == "") && (pending.keyValues == null))
                    {
                        if ((pending.RowIndex == row.Position) && (pending.ParentRowIndex.Replace(";", "_") == row.GetGroupRowLevel()))
                        {
                            pending.Type = "Row";
                            pending.Element = row;
                            if (row.KeyValue != null)
                            {
                                pending.keyValue = row.KeyValue.ToString();
                            }
                            if (row.keyValueList != null)
                            {
                                pending.keyValues = row.keyValueList;
                            }
                            if (!table.IsRootTable)
                            {
                                pending.elementName = row.GetRootRow().Table.activeRows.tblSubID;
                            }
                        }
                    }
                    else
                    {
                        bool matches;
                        // With keys stored, a composite key list is compared through
                        // IsKeyValuesEqual, and a single key is compared as strings.
                        if (pending.keyValues != null)
                        {
                            matches = this.Grid.IsKeyValuesEqual(pending.keyValues, row.keyValueList);
                        }
                        else
                        {
                            matches = (row.keyValueField != null) && (pending.KeyValue.ToString() == row.KeyValue.ToString());
                        }
                        if (matches)
                        {
                            pending.Element = row;
                            pending.Type = "Row";
                            pending.RowIndex = row.Position;
                            // A match saves the row's current position and group path back into
                            // the pending selection.
                            pending.ParentRowIndex = row.GetGroupRowLevel();
                            if (!table.IsRootTable)
                            {
                                try
                                {
                                    pending.elementName = row.GetRootRow().Table.activeRows.tblSubID;
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }

            // Hierarchical child-table rows open with a top-aligned cell. It holds a tree spacer
            // only when the parent table resolves row headers to Yes.
            if (this.Layout.Hierarchical && !table.IsRootTable)
            {
                this.Append("<td valign=top style='margin:0; padding:0 ");
                this.Append("' ");
                if (table.IsUseColumnSet)
                {
                    this.Append("rowSpan=");
                    this.Append(table.CalculateRowCount(false).ToString());
                    this.Append(" ");
                }
                this.Append(">");
                if (table.ParentTable.ResolvedRowHeaders == RowHeaders.Yes)
                {
                    this.RenderTreeSpacer(height);
                }
                this.Append("");
            }
            // Indent cells span every physical row of the record (CalculateRowCount) when column
            // sets or a preview row make it taller than one tr.
            for (int i = 0; i < groupDepth; i++)
            {
                this.Append("<td style='width: 16px' ");
                if (table.IsUseColumnSet || table.PreviewRowVisible)
                {
                    this.Append("rowSpan=");
                    this.Append(table.CalculateRowCount(false).ToString());
                    this.Append(" ");
                }
                this.Append(">&nbsp;</td>");
            }

            // The expander cell needs to know whether this row is the last of its siblings. The
            // count comes from parentCollectionRef first, then the parent's Children, then
            // ungroupedRowsRoot, then ParentCollection, and self-referencing tables use the
            // callback handler's RowCount instead.
            if (this.Layout.Hierarchical)
            {
                this.Append("<td style='margin:0; padding:0' type='CellExpander' ");
                if (table.IsUseColumnSet || table.PreviewRowVisible)
                {
                    this.Append("valign=top rowSpan=");
                    this.Append(table.CalculateRowCount(false).ToString());
                    this.Append(" ");
                }
                this.Append(">");
                int rowCount;
                if ((row.parentRow != null) || (row.parentCollectionRef != null))
                {
                    if (row.parentCollectionRef == null)
                    {
                        rowCount = row.parentRow.Children.Count;
                    }
                    else
                    {
                        rowCount = row.parentCollectionRef.Count;
                    }
                }
                else if (table.ungroupedRowsRoot != null)
                {
                    rowCount = table.ungroupedRowsRoot.Count;
                }
                else
                {
                    rowCount = row.ParentCollection.Count;
                }
                if (table.SelfReferencingSettings.Enabled)
                {
                    rowCount = this.Grid.callbackHandler.RowCount;
                }
                // A row is treated as last when positionValue >= rowCount - 1. With 4 siblings,
                // position 3 gets the fixed or closing spacer, and positions 0 to 2 get the
                // ordinary one.
                if (table.HasChildTable)
                {
                    if (row.positionValue >= (rowCount - 1))
                    {
                        this.RenderFixedSpacer(height, row);
                    }
                    else
                    {
                        this.RenderSpacer(height, row);
                    }
                }
                else if (!table.IsRootTable)
                {
                    if (row.positionValue >= (rowCount - 1))
                    {
                        this.RenderSpacing(height, true, true, row);
                    }
                    else
                    {
                        this.RenderSpacing(height, true, false, row);
                    }
                }
                this.Append("");
            }

            // Row headers appear when the table says Yes, or when the table says Default and the
            // layout says Yes.
            if ((table.RowHeaders == RowHeaders.Yes) || ((table.RowHeaders == RowHeaders.Default) && (this.Layout.RowHeaders == RowHeaders.Yes)))
            {
                this.RenderRowHeader(table, this.BuildStyleClass(rowHeaderStyle.Style, rowHeaderStyle.ClassName), rowHeaderStyle.Style, "", "RowSelector", false);
            }
            if (table.PreviewRowVisible && table.PreviewRowSettings.Expandable)
            {
                this.RenderPreviewRow(table, row, "PRExp");
            }

            // cellCount counts only the cells RenderCell reports as written, or the count returned
            // by the column-set overload. It sizes the preview row and the HierRecord colSpan.
            int cellCount = 0;
            if (table.IsUseColumnSet)
            {
                cellCount += this.RenderRow(table, row);
            }
            else
            {
                foreach (WebGridCell cell in row.Cells)
                {
                    if (this.RenderCell(cell))
                    {
                        cellCount++;
                    }
                }
                // The trailing 100% width filler cell is added only in the non-column-set layout.
                this.Append("<td style='width: 100%'>&nbsp;</td>");
            }
            if (table.PreviewRowVisible)
            {
                this.RenderPreviewRow(row, cellCount, height, groupDepth, rowHeaderStyle);
            }
            this.Append("");
            if (groupDepth > 0)
            {
                this.Append("</tbody>");
            }

            // The HierRecord row that follows holds this record's child tables and is hidden until
            // the record is expanded.
            if (this.Layout.Hierarchical && table.HasChildTable)
            {
                if (groupDepth > 0)
                {
                    this.Append("<tbody>");
                }
                this.Append("<tr ");
                this.Append("type='HierRecord' ");
                this.Append("hasParent='" + (parentGroupRow != null).ToString() + "' ");
                this.Append("position=" + row.positionValue + " ");
                this.Append("recordIndex=" + row.Position + " ");
                if (parentGroupRow != null)
                {
                    this.Append("parentIndex=" + parentGroupRow.Position.ToString() + " ");
                }
                if (row.Expanded)
                {
                    this.Append("expanded='True' childrenLoaded='True' ");
                }
                if (table.SelfReferencingSettings.Enabled)
                {
                    this.Append(" srLevel='" + row.selfRefLevel.ToString() + "' ");
                }
                this.Append("style='");
                if (!row.Expanded)
                {
                    this.Append("display: none");
                }
                this.Append("'>");
                // Tables below the top level get an extra structural cell so child content lines
                // up under the parent's tree column.
                if (table.TableLevel > 0)
                {
                    this.Append("<td type='IStruct' class='DefRHI' ");
                    if (this.DisableHtmlEncoding)
                    {
                        this.Append("valign=top height='100%' style='margin:0; padding:0'");
                    }
                    this.Append(">");
                    this.RenderTreeSpacer(Unit.Empty);
                    this.Append("");
                }
                for (int i = 0; i < groupDepth; i++)
                {
                    this.Append("<td style='width: 16px'>&nbsp;</td>");
                }
                this.Append("<td class='DefRHI' type='IStruct' ");
                if (this.DisableHtmlEncoding)
                {
                    this.Append("height='100%' valign=top style='margin:0; padding:0'");
                }
                this.Append(">");
                // siblingCount uses the same precedence as rowCount above. The spacer is drawn
                // only for rows that are not the last sibling.
                int siblingCount = 0;
                if ((row.parentRow == null) && (row.parentCollectionRef == null))
                {
                    if (table.ungroupedRowsRoot != null)
                    {
                        siblingCount = table.ungroupedRowsRoot.Count;
                    }
                    else
                    {
                        siblingCount = row.ParentCollection.Count;
                    }
                }
                else if (row.parentCollectionRef == null)
                {
                    siblingCount = row.parentRow.Children.Count;
                }
                else
                {
                    siblingCount = row.parentCollectionRef.Count;
                }
                if (table.SelfReferencingSettings.Enabled)
                {
                    siblingCount = this.Grid.callbackHandler.RowCount;
                }
                if (row.positionValue < (siblingCount - 1))
                {
                    this.RenderTreeSpacer(Unit.Empty);
                }
                this.Append("");
                // The child area spans the counted cells plus two. With 6 written cells the
                // colSpan is 8.
                this.Append("<td style='width:100%' colSpan=" + (cellCount + 2) + ">");
                // Child tables are rendered only for expanded rows. Collapsed rows leave the cell
                // empty.
                if (row.Expanded)
                {
                    this.RenderChildTables(row);
                }
                this.Append("</td>");
                this.Append("");
                if (groupDepth > 0)
                {
                    this.Append("</tbody>");
                }
            }

            // Self-referencing children are written after the row and its HierRecord row, and each
            // child recurses in turn.
            if (row.SelfRefChildren.Count > 0)
            {
                foreach (WebGridRow childRow in row.SelfRefChildren)
                {
                    this.RenderRow(childRow);
                }
            }
        }

        // The group total follows every visible row of either type, except during a LoadGroup fly
        // postback and for indented self-referencing rows.
        if (!this.Grid.isFlyPostBack || (this.Grid.FlyPostBackAction != "LoadGroup"))
        {
            if (!row.selfRefIndentFlag)
            {
                this.RenderGroupTotal(row);
            }
        }
    }
}
