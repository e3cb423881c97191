/*
 * Serializes a grid table and all of its descendant tables into an XML-style markup string, which
 * is built up piece by piece through the renderer's Append and WriteAttribute calls. WriteTable
 * writes one `<table>` element whose attributes hold the table-wide settings. Inside it come the
 * columns, grouped columns, sorted columns and filtered columns, plus the column sets when they
 * are in use. It then calls itself for each child table. Passing null starts the walk at
 * Grid.RootTable. EscapeCDataContent lets free-form filter text sit inside a CDATA section without
 * ending it early.
 */
using System;
using System.Web.UI;

internal partial class GridRenderer : CssStyleWriter
{
    /// <summary>
    /// Splits each "]]&gt;" across two CDATA sections so the text cannot close the section it is
    /// placed in. For example, "a]]&gt;b" becomes "a]]]]&gt;&lt;![CDATA[&gt;b", and an XML reader
    /// joins the two sections back into "a]]&gt;b". Null and empty input are returned unchanged.
    /// </summary>
    private string EscapeCDataContent(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }
        return text.Replace("]]>", "]]]]><![CDATA[>");
    }

    /// <summary>
    /// Appends the markup for one table and then, recursively, for every table beneath it. The
    /// output order is depth-first: a table, then its first child and that child's descendants,
    /// then its second child, and so on.
    /// </summary>
    internal void WriteTable(NorroRa.WebUI.WebGrid.WebGridTable table)
    {
        // A null argument means the whole grid, so the walk starts from the root table.
        bool flag = table == null;
        if (flag)
        {
            table = Grid.RootTable;
        }
        // PrepareRender is called before any of the table's properties are read for output below.
        table.PrepareRender();
        bool flag2 = table != null;
        if (flag2)
        {
            bool flag3 = table.SelfReferencingSettings.enabled;
            // When the table is self-referencing, the expand column is forced out of the
            // select-columns list. This happens before the column loop, so that column's
            // showInSelectColumns attribute below reports No.
            if (flag3)
            {
                table.SelfReferencingSettings.ExpandColumn.ShowInSelectColumns = NorroRa.WebUI.WebGrid.SelectColumns.No;
            }
            this.Append("<table name='" + table.Name + "'");
            this.Append(" dataMember='" + table.DataMember + "'");
            this.Append(" isRootTable='" + table.IsRootTable.ToString() + "'");
            this.Append(" allowSorting='" + table.AllowSorting.ToString() + "'");
            this.Append(" allowColSize='" + table.AllowColumnSizing.ToString() + "'");
            this.Append(" allowGrouping='" + table.AllowGrouping.ToString() + "'");
            this.Append(" allowFilter='" + table.AllowFilter.ToString() + "'");
            this.Append(" allowColMove='" + table.AllowColumnMove.ToString() + "'");
            this.Append(" allowSelectColumns='" + table.AllowSelectColumns.ToString() + "'");
            this.Append(" columnFooters='" + table.EffectiveColumnFooters.ToString() + "'");
            // allowAddNew, allowEdit and allowDelete all write the effective value. When the table
            // is set to inherit (UseParentSetting or Default), the attribute carries the value
            // from table.layout instead of the inheriting marker.
            this.Append(" allowAddNew='" + ((table.AllowAddNew == NorroRa.WebUI.WebGrid.AddNew.UseParentSetting) ? table.layout.AllowAddNew.ToString() : table.AllowAddNew.ToString()) + "'");
            this.Append(" allowEdit='" + ((table.AllowEdit == NorroRa.WebUI.WebGrid.Edit.Default) ? table.layout.AllowEdit.ToString() : table.AllowEdit.ToString()) + "'");
            this.Append(" allowDelete='" + ((table.AllowDelete == NorroRa.WebUI.WebGrid.Delete.Default) ? table.layout.AllowDelete.ToString() : table.AllowDelete.ToString()) + "'");
            this.Append(" dataKeyField='" + table.DataKeyField + "'");
            this.Append(" useColumnSet='" + table.IsUseColumnSet.ToString() + "'");
            this.Append(" prVisible='" + table.PreviewRowVisible.ToString() + "'");
            this.Append(" prExpandable='" + table.PreviewRowSettings.Expandable.ToString() + "'");
            this.Append(" rowHeader='" + table.ResolvedRowHeaders.ToString() + "'");
            // A RowHeaderWidth of -1 means "use the layout's width". For example, a table width of
            // 24 gives rhWidth='24', while -1 gives Layout.RowHeaderWidth.
            this.Append(" rhWidth='" + ((table.RowHeaderWidth != -1) ? table.RowHeaderWidth.ToString() : Layout.RowHeaderWidth.ToString()) + "'");
            this.Append(" ");
            this.WriteAttribute("cwDef", table.ColumnWidthDefault.Value.ToString());
            this.WriteAttribute("selfRef", table.SelfReferencingSettings.Enabled.ToString());
            bool selfReferencing = table.SelfReferencingSettings.Enabled;
            // The self-referencing detail attributes (swap, expand column, fit, load on demand,
            // parent and child members, tree-view selection) are only written when the feature is
            // enabled.
            if (selfReferencing)
            {
                this.WriteAttribute("srSwapable", table.SelfReferencingSettings.ExpandColumnSwappable.ToString());
                this.WriteAttribute("srExpCol", table.SelfReferencingSettings.ExpandColumnMember.ToString());
                this.WriteAttribute("srFitCol", table.SelfReferencingSettings.FitColumnOnExpand.ToString());
                this.WriteAttribute("srLoadOnDemand", table.SelfReferencingSettings.LoadOnDemand.ToString());
                this.WriteAttribute("srParent", table.SelfReferencingSettings.ParentDataMember);
                this.WriteAttribute("srChild", table.SelfReferencingSettings.ChildDataMember);
                this.WriteAttribute("srTVMode", table.SelfReferencingSettings.IsTreeViewSelectionMode.ToString());
            }
            bool useColumnSet = table.IsUseColumnSet;
            // The column-set row count is only written when column sets are in use; the matching
            // `<columnsets>` block appears further down.
            if (useColumnSet)
            {
                this.Append(" csRowCount='" + table.ColumnSetRowCount.ToString() + "'");
            }
            // multiKeyFields is always written. The key field list and its count are only added
            // for a composite key, so a reader should check multiKeyFields before looking for
            // keyFields or kfCount.
            this.Append(" multiKeyFields='" + table.m_bIsCompositeKey.ToString() + "'");
            bool hasMultipleKeyFields = table.m_bIsCompositeKey;
            if (hasMultipleKeyFields)
            {
                this.Append(" keyFields='" + table.GetCompositeDataKeyFieldsString() + "'");
                this.Append(" kfCount='" + table.GetCompositeDataKeyFields().Count.ToString() + "'");
            }
            // Only non-root tables carry parentTblName, level and position. Because child tables
            // are written as separate elements, these attributes are what link each one back to
            // its parent.
            bool flag4 = !table.IsRootTable;
            if (flag4)
            {
                this.Append(" parentTblName='" + table.ParentTable.tableName + "'");
                this.Append(" level='" + table.TableLevel.ToString() + "'");
                this.Append(" position='" + table.Position.ToString() + "'");
            }
            this.Append(" caption='" + table.Caption + "' captionImage='" + table.CaptionImage + "'");
            this.Append(" headerClass='" + this.BuildStyleClass(table.HeaderCellStyle.Style, table.HeaderCellStyle.ClassName) + "'");
            this.Append(" hideColumns='" + table.hideColumnsWhenGrouped.ToString() + "'");
            this.Append(" headerClickAction='" + table.EffectiveHeaderClickAction.ToString() + "'");
            this.Append(" cellClickAction='" + table.CellClickAction.ToString() + "'");
            // Builds a CSS border shorthand in the order colour, width, style. The colour is the
            // ARGB value passed through tohex after a '#'. With no effective focus style, the
            // attribute is written empty rather than left out.
            bool flag6 = table.EffectiveFocusCellStyle != null;
            if (flag6)
            {
                this.Append(" focusCellStyle='border: #" + this.tohex(table.EffectiveFocusCellStyle.BorderColor.ToArgb()) + " " + table.EffectiveFocusCellStyle.BorderWidth.ToString() + " " + this.ToCssBorderStyle(table.EffectiveFocusCellStyle.BorderStyle) + "'");
            }
            else
            {
                this.Append(" focusCellStyle=''");
            }
            // The quotes are written here and the value between them comes from WriteFormatRules,
            // so that method must write only the attribute's content.
            this.Append(" selectedRowStyle='");
            this.WriteFormatRules(table.selectedRowStyle);
            this.Append("'");
            // Unique constraint names are only listed for hierarchical layouts on tables with
            // children. Each name is followed by ";", so two constraints A and B give "A;B;". If
            // the list is null, the attribute is still written but left empty.
            bool flag5 = Layout.Hierarchical && table.HasChildTable;
            if (flag5)
            {
                this.Append(" uniqueConstraints='");
                bool flag7 = table.m_oAlUniqueConstraints != null;
                if (flag7)
                {
                    foreach (System.Data.UniqueConstraint uniqueConstraint in table.m_oAlUniqueConstraints)
                    {
                        this.Append(uniqueConstraint.ConstraintName + ";");
                    }
                }
                this.Append("' ");
            }
            // This closes the opening tag; every table-level attribute must be appended before
            // this point.
            this.Append(">");
            // changed='True' is added to the columns, groupColumns, sortColumns and filterColumns
            // lists only when the grid reports a layout change; otherwise the attribute is left
            // out.
            this.Append("<columns count='" + table.Columns.Count.ToString() + "' " + (this.Grid.IsLayoutChanged ? "changed='True'" : "") + ">");
            // Worked out once before the loop; it decides, together with the filter setting,
            // whether each column carries dataFormat and dataType.
            bool flag14 = this.Grid.IsFullColumnInfoRequired();
            foreach (object obj5 in table.Columns)
            {
                NorroRa.WebUI.WebGrid.WebGridColumn webGridColumn = (NorroRa.WebUI.WebGrid.WebGridColumn)obj5;
                // Each column becomes one self-closing `<column>` element. The common attributes
                // are written first and the type-specific ones are added conditionally below.
                this.Append(string.Concat(new object[]
                {
                    "<column name='",
                    webGridColumn.Name,
                    "' position='",
                    webGridColumn.Position,
                    "' visible='",
                    webGridColumn.Visible,
                    "' isGrouped='",
                    webGridColumn.IsGrouped.ToString(),
                    "' "
                }));
                this.Append(" showInSelectColumns='" + webGridColumn.ShowInSelectColumns.ToString() + "'");
                this.Append(" allowColSize='" + webGridColumn.AllowSizing.ToString() + "' allowGrouping='" + webGridColumn.AllowGrouping.ToString() + "'");
                this.Append(" allowSorting='" + webGridColumn.AllowSorting.ToString() + "'");
                // The caption is HTML-encoded and wrapped in double quotes, unlike most other
                // attributes, which use single quotes.
                this.Append(" caption=\"" + this.EncodeHtmlText(webGridColumn.Caption) + "\"");
                this.Append(" dataMember='" + webGridColumn.DataMember + "'");
                this.Append(" defVisible='" + webGridColumn.Visible + "'");
                this.Append(" editType='" + webGridColumn.EditType.ToString() + "'");
                this.Append(" colType='" + webGridColumn.ColumnType.ToString() + "'");
                this.Append(" defValue='" + this.EncodeHtmlText(webGridColumn.DefaultValue) + "'");
                this.Append(" ");
                this.WriteAttribute("isAutoWidth", webGridColumn.IsAutoWidth.ToString());
                // Filter editor types are only sent for the root table and only when the layout
                // has filtering set to Yes.
                bool flag20 = table.IsRootTable && this.Layout.AllowFilter == NorroRa.WebUI.WebGrid.Filter.Yes;
                if (flag20)
                {
                    this.WriteAttribute("filterType", webGridColumn.FilterEditType.ToString());
                }
                bool isButton = webGridColumn.ColumnType == NorroRa.WebUI.WebGrid.ColumnType.Button;
                if (isButton)
                {
                    this.WriteAttribute("btnAutoPB", webGridColumn.ButtonAutoPostback.ToString());
                    this.WriteAttribute("btnPBMode", webGridColumn.ButtonPostbackMode.ToString());
                }
                bool isRowChecker = webGridColumn.IsRowChecker;
                if (isRowChecker)
                {
                    this.WriteAttribute("isRowChecker", "True");
                }
                // The check reads the backing field defaultText, while the value written comes
                // from the DefaultText property. defText is left out when that field is an empty
                // string.
                bool flag19 = webGridColumn.defaultText != "";
                if (flag19)
                {
                    this.Append(" defText='" + this.EncodeHtmlText(webGridColumn.DefaultText) + "'");
                }
                // tbLength is only written for a positive maximum length, so zero or negative
                // values produce no attribute.
                bool flag15 = webGridColumn.TextboxMaxlength > 0;
                if (flag15)
                {
                    this.Append(" tbLength='" + webGridColumn.TextboxMaxlength.ToString() + "'");
                }
                NorroRa.WebUI.WebGrid.EditType editType = webGridColumn.editType;
                // At most one editor block is written. A WebComboNET column gets wcID from
                // spareTextA; a Custom column gets its name, its ID from spareTextB, and its
                // properties. Any other edit type gets neither.
                if (editType == NorroRa.WebUI.WebGrid.EditType.WebComboNET)
                {
                    this.Append(" wcID='" + webGridColumn.spareTextA + "'");
                }
                else
                {
                    bool flag18 = webGridColumn.EditType == NorroRa.WebUI.WebGrid.EditType.Custom;
                    if (flag18)
                    {
                        this.Append(" ceName='" + webGridColumn.CustomEditorName + "'");
                        this.Append(" ceID='" + webGridColumn.spareTextB + "'");
                        this.Append(" ceProps='" + webGridColumn.CustomEditorProperties + "'");
                    }
                }
                this.Append(" width='" + webGridColumn.Width.ToString() + "'");
                // dataFormat and dataType are added when full column information is required or
                // when the layout allows filtering.
                bool flag16 = flag14 || (this.Layout.AllowFilter == NorroRa.WebUI.WebGrid.Filter.Yes);
                if (flag16)
                {
                    this.Append(" dataFormat='" + webGridColumn.DataFormatString + "'");
                    this.Append(" dataType='" + webGridColumn.DataType + "'");
                }
                this.Append("/>");
            }
            this.Append("</columns>");
            // Each group entry writes its column name, index and sort order. groupInterval,
            // groupMode and groupRVFS are only added when they differ from None, Default and the
            // empty string respectively.
            this.Append("<groupColumns count='" + table.GroupedColumns.Count.ToString() + "' " + (this.Grid.IsLayoutChanged ? "changed='True'" : "") + ">");
            foreach (object obj4 in table.GroupedColumns)
            {
                NorroRa.WebUI.WebGrid.WebGridGroup webGridGroup3 = (NorroRa.WebUI.WebGrid.WebGridGroup)obj4;
                this.Append(string.Concat(new object[]
                {
                    "<group columnName='",
                    webGridGroup3.Column.Name,
                    "' groupIndex='",
                    webGridGroup3.Index,
                    "' sortOrder='",
                    webGridGroup3.SortOrder.ToString(),
                    "' ",
                    (webGridGroup3.GroupInterval != NorroRa.WebUI.WebGrid.GroupInterval.None) ? ("groupInterval='" + webGridGroup3.GroupInterval.ToString() + "' ") : "",
                    (webGridGroup3.GroupMode != NorroRa.WebUI.WebGrid.GroupMode.Default) ? ("groupMode='" + webGridGroup3.GroupMode.ToString() + "' ") : "",
                    (webGridGroup3.GroupRowValueFormatString != "") ? ("groupRVFS='" + webGridGroup3.GroupRowValueFormatString + "' ") : "",
                    " />"
                }));
            }
            this.Append("</groupColumns>");
            this.Append("<sortColumns count='" + table.SortedColumns.Count.ToString() + "' " + (this.Grid.IsLayoutChanged ? "changed='True'" : "") + ">");
            // Sort entries use the same WebGridGroup type as groups, but only their column, index
            // and sort order are written.
            foreach (object obj in table.SortedColumns)
            {
                NorroRa.WebUI.WebGrid.WebGridGroup webGridGroup = (NorroRa.WebUI.WebGrid.WebGridGroup)obj;
                this.Append(string.Concat(new object[]
                {
                    "<sort columnName='",
                    webGridGroup.Column.Name,
                    "' sortIndex='",
                    webGridGroup.Index,
                    "' sortOrder='",
                    webGridGroup.SortOrder.ToString(),
                    "' />"
                }));
            }
            this.Append("</sortColumns>");
            this.Append("<filterColumns count='" + table.FilteredColumns.Count.ToString() + "' " + (this.Grid.IsLayoutChanged ? "changed='True'" : "") + ">");
            foreach (object obj3 in table.FilteredColumns)
            {
                NorroRa.WebUI.WebGrid.WebGridFilter webGridFilter = (NorroRa.WebUI.WebGrid.WebGridFilter)obj3;
                // filterType is written as the enum's integer value, not its name, so a reader
                // must map the number back itself.
                this.Append(string.Concat(new object[]
                {
                    "<filter columnName='",
                    webGridFilter.Column.Name,
                    "' filterType='",
                    (int)webGridFilter.column.filterType,
                    "'>"
                }));
                // The filter text goes through EscapeCDataContent so that text containing "]]>"
                // keeps the CDATA section well formed.
                this.Append("<filterText><![CDATA[" + this.EscapeCDataContent(webGridFilter.Column.FilterText) + "]]></filterText>");
                this.Append("</filter>");
            }
            this.Append("</filterColumns>");
            bool isUseColumnSet2 = table.IsUseColumnSet;
            // The `<columnsets>` block is only present when column sets are used, which matches
            // the csRowCount attribute written earlier.
            if (isUseColumnSet2)
            {
                this.Append("<columnsets count='" + table.ColumnSets.Count.ToString() + "'>");
                foreach (object obj6 in table.ColumnSets)
                {
                    NorroRa.WebUI.WebGrid.WebGridColumnSet webGridColumnSet = (NorroRa.WebUI.WebGrid.WebGridColumnSet)obj6;
                    this.Append("<columnset name='" + webGridColumnSet.Name + "' width='" + webGridColumnSet.Width.ToString() + "' ");
                    this.Append("allowColSize='" + webGridColumnSet.AllowSizing.ToString() + "' ");
                    this.Append("colCount='" + webGridColumnSet.ColumnCount.ToString() + "' ");
                    this.Append("visible='" + webGridColumnSet.Visible.ToString() + "' ");
                    this.Append("position='" + webGridColumnSet.Position.ToString() + "' ");
                    this.Append(">");
                    this.Append("<layout>");
                    NorroRa.WebUI.WebGrid.WebGridRowLayoutCollection layout = webGridColumnSet.Layout;
                    // Each row-layout cell records its grid position, size and column member.
                    // rowSpan and colSpan are only written when they are not 1, and spanned only
                    // when it is not None, so a missing attribute means the default.
                    foreach (object obj7 in layout)
                    {
                        NorroRa.WebUI.WebGrid.WebGridRowLayout webGridRowLayout = (NorroRa.WebUI.WebGrid.WebGridRowLayout)obj7;
                        this.Append("<rowlayout " + "row='" + webGridRowLayout.Row.ToString() + "' " + "col='" + webGridRowLayout.Col.ToString() + "' ");
                        this.Append("width='" + webGridRowLayout.Width.ToString() + "' ");
                        this.Append("height='" + webGridRowLayout.Height.ToString() + "' ");
                        this.Append("colMember='" + webGridRowLayout.ColumnMember + "' ");
                        bool flag23 = webGridRowLayout.RowSpan != 1;
                        if (flag23)
                        {
                            this.Append("rowSpan='" + webGridRowLayout.RowSpan.ToString() + "' ");
                        }
                        bool flag22 = webGridRowLayout.ColSpan != 1;
                        if (flag22)
                        {
                            this.Append("colSpan='" + webGridRowLayout.ColSpan.ToString() + "' ");
                        }
                        bool flag24 = webGridRowLayout.Spanned != NorroRa.WebUI.WebGrid.RowLayoutSpan.None;
                        if (flag24)
                        {
                            this.Append("spanned='" + webGridRowLayout.Spanned.ToString() + "' ");
                        }
                        this.Append("/>");
                    }
                    this.Append("</layout>");
                    this.Append("</columnset>");
                }
                this.Append("</columnsets>");
            }
            // The table element is closed before its children are written, so child tables follow
            // as sibling `<table>` elements rather than nested ones.
            this.Append("</table>");
            // The childTables field is checked for null, and then the ChildTables property is
            // iterated. Each child goes through this same method, so grandchildren are written
            // immediately after their own parent.
            bool flag25 = table.childTables != null;
            if (flag25)
            {
                foreach (object obj8 in table.ChildTables)
                {
                    NorroRa.WebUI.WebGrid.WebGridTable webGridChildTable = (NorroRa.WebUI.WebGrid.WebGridTable)obj8;
                    this.WriteTable(webGridChildTable);
                }
            }
        }
    }
}
