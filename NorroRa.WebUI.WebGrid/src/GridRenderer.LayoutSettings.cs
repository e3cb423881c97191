/*
 * Builds the client-side description of a grid as markup: an XML island holding flags, layout
 * options, image names, row styles, client event handlers, text items, combo and custom editor
 * entries, the table tree and row counts, plus two hidden inputs and a CSS style block. All three
 * methods append strings in sequence through Append, WriteAttribute and WriteElement, reading
 * values from Grid and Layout. Because the nesting comes only from the order of the appends, every
 * opening tag must be matched by its closing tag in the same order. WriteStyles emits rules in a
 * fixed order, and that order decides which rule wins when two CSS rules of equal specificity
 * target the same element.
 */
using NorroRa.WebUI.WebGrid;

internal partial class GridRenderer : CssStyleWriter
{
    internal void WriteLayoutSettings()
    {
        // The island's id comes from Grid.name, so a grid named Orders produces an element with id
        // Orders_xml.
        Append("<xml id='" + Grid.name + "_xml'>");
        Append("<norrora.webui.webgrid ");
        WriteAttribute("type", "WebGridNET");
        // Bool and enum values are written through ToString, so true becomes "True" and an enum
        // becomes its member name.
        WriteAttribute("stateLevel", Grid.StateRestorationLevel.ToString());
        WriteAttribute("autoCache", Grid.AllowAutoDataCaching.ToString());
        WriteAttribute("cacheStorage", Grid.DataCacheStorage.ToString());
        Append(">");
        WriteElement("enabled", Grid.Enabled.ToString());
        WriteElement("uniqueid", Grid.UniqueID);

        // layout settings
        Append("<layoutsettings ");
        WriteAttribute("sizeHeightBy", Layout.SizeHeightBy.ToString());
        WriteAttribute("promptDelete", Layout.PromptBeforeDelete.ToString());
        WriteAttribute("sizeWidthBy", Layout.SizeWidthBy.ToString());
        WriteAttribute("statusBarVisible", Layout.StatusBarVisible.ToString());
        WriteAttribute("autoHeight", Layout.AutoHeight.ToString());
        WriteAttribute("autoWidth", Layout.AutoWidth.ToString());
        // The culture is written by its Name, for example "en-US", not as a display name.
        WriteAttribute("culture", Layout.GetWebGridCulture().Name);
        WriteAttribute("columnFooters", Layout.columnFooters.ToString());
        WriteAttribute("allowColMove", Layout.AllowColumnMove.ToString());
        WriteAttribute("allowColSize", Layout.AllowColumnSizing.ToString());
        WriteAttribute("allowSorting", Layout.AllowSorting.ToString());
        WriteAttribute("allowAddNew", Layout.AllowAddNew.ToString());
        WriteAttribute("allowEdit", Layout.AllowEdit.ToString());
        WriteAttribute("allowDelete", Layout.AllowDelete.ToString());
        WriteAttribute("allowExport", Layout.AllowExport.ToString());
        WriteAttribute("allowSelectColumns", Layout.AllowSelectColumns.ToString());
        WriteAttribute("hierarchical", Layout.Hierarchical.ToString());
        WriteAttribute("resetValues", Layout.ResetNewRowValuesOnError.ToString());
        WriteAttribute("allowFilter", Layout.AllowFilter.ToString());
        WriteAttribute("childEmpty", Layout.ChildRowEmptyAction.ToString());
        WriteAttribute("allowGrouping", Layout.AllowGrouping.ToString());
        WriteAttribute("pagingMode", Layout.PagingMode.ToString());
        WriteAttribute("virtualPageSize", Layout.VirtualPageSize.ToString());
        WriteAttribute("hideColumns", Layout.HideColumnsWhenGrouped.ToString());
        WriteAttribute("headerClickAction", Layout.headerClickAction.ToString());
        WriteAttribute("cellClickAction", Layout.CellClickAction.ToString());
        WriteAttribute("editOnClick", Layout.EditOnClick.ToString());
        WriteAttribute("scriptFolder", Layout.ScriptDirectory.ToString());
        WriteAttribute("newRowBlurAction", Layout.NewRowLostFocusAction.ToString());
        WriteAttribute("rowBlurAction", Layout.RowLostFocusAction.ToString());
        // This flag comes from Grid.Page and not from Layout, so the same layout renders a
        // different value on the first request than on a postback.
        WriteAttribute("isPostBack", Grid.Page.IsPostBack.ToString());
        WriteAttribute("contextMenu", Layout.AllowContextMenu.ToString());
        WriteAttribute("tbClass", BuildStyleClass(Layout.EditTextboxStyle, "EditTextbox"));
        // The "Row" base name matches the key that WriteStyles passes to WriteFormatRule for
        // RowStyle. The same pair is used again for the group-by box row class.
        WriteAttribute("rc", BuildStyleClass(Layout.RowStyle, "Row"));
        WriteAttribute("inprogressBehavior", Layout.InProgressUIBehavior.ToString());
        WriteAttribute("treeLines", Layout.TreeLines.ToString());
        WriteAttribute("autoFitColumns", Layout.AutoFitColumns.ToString());
        WriteAttribute("autoColMinWidth", Layout.AutoColMinWidth.ToString());
        WriteAttribute("filterVisible", Layout.FilterBarVisible.ToString());
        WriteAttribute("langMode", Layout.TextSettings.Language.ToString());
        WriteAttribute("useLang", Layout.TextSettings.UseLanguage.ToString());
        WriteAttribute("applyFiltersKey", Layout.applyFiltersKey.ToString());
        Append(">");

        // image settings
        Append("<imagesettings>");
        // Folder and the expand and collapse image names are concatenated straight into their
        // elements. The remaining images go through WriteElement.
        Append("<folder>" + Layout.ImageSettings.Folder + "</folder>");
        Append("<expandImage>" + Layout.ImageSettings.ExpandImage + "</expandImage>");
        Append("<collapseImage>" + Layout.ImageSettings.CollapseImage + "</collapseImage>");
        WriteElement("ascImage", Layout.ImageSettings.SortAscImage);
        WriteElement("descImage", Layout.ImageSettings.SortDescImage);
        WriteElement("currentRowImage", Layout.ImageSettings.CurrentRowImage);
        WriteElement("colPointerImage", Layout.ImageSettings.ColumnPointerImage);
        WriteElement("newRowImage", Layout.ImageSettings.NewRowImage);
        WriteElement("editImage", Layout.ImageSettings.EditImage);
        WriteElement("prColImage", Layout.ImageSettings.PreviewRowCollapseImage);
        WriteElement("prExpImage", Layout.ImageSettings.PreviewRowExpandImage);
        Append("</imagesettings>");

        // When there is no focus style, an empty focusCellStyle element is still written, so the
        // element is present in every output.
        if (Layout.focusCellStyle == null)
        {
            WriteElement("focusCellStyle", "");
        }
        else
        {
            FocusStyle focusStyle = Layout.focusCellStyle;
            // Builds a single border declaration from the color as hex of its 32-bit ARGB value,
            // then the width text, then the CSS border-style keyword from ToCssBorderStyle.
            WriteElement("focusCellStyle", "border: #" + tohex(focusStyle.BorderColor.ToArgb()) + " " + focusStyle.BorderWidth.ToString() + " " + ToCssBorderStyle(focusStyle.BorderStyle));
        }

        Append("<editFocusStyle>");
        WriteEditFocusStyle();
        Append("</editFocusStyle>");

        // The className attribute is added only when CssClass is non-empty. Otherwise the tag
        // opens with no attributes and only the rules from WriteFormatRules describe the style.
        Append("<selectedRowStyle " + (Layout.SelectedRowStyle.CssClass != "" ? "className='" + Layout.SelectedRowStyle.CssClass + "'" : "") + ">");
        WriteFormatRules(Layout.selectedRowStyle);
        Append("</selectedRowStyle>");

        Append("<blurRowStyle " + (Layout.LostFocusRowStyle.CssClass != "" ? "className='" + Layout.LostFocusRowStyle.CssClass + "'" : "") + ">");
        WriteFormatRules(Layout.LostFocusRowStyle);
        Append("</blurRowStyle>");

        // rcStyle carries the style for checked rows, built the same way as the selected and
        // lost-focus row styles above.
        Append("<rcStyle " + (Layout.CheckedRowStyle.CssClass != "" ? "className='" + Layout.CheckedRowStyle.CssClass + "'" : "") + ">");
        WriteFormatRules(Layout.CheckedRowStyle);
        Append("</rcStyle>");

        // group by box
        Append("<groupbybox>");
        WriteElement("labelClass", BuildStyleClass(Layout.GroupByBox.LabelStyle, "GroupByBoxLabel"));
        WriteElement("rowClass", BuildStyleClass(Layout.RowStyle, "Row"));
        WriteElement("lineColor", tohex(Layout.GroupByBox.ConnectorLineColor.ToArgb()));
        WriteElement("lineStyle", ToCssBorderStyle(Layout.GroupByBox.ConnectorLineStyle));
        WriteElement("gbbCtxMenu", Layout.GroupByBox.ContextMenu.ToString());
        Append("</groupbybox>");

        // client events
        Append("<clientEvents>");
        // Each client handler is written under its lowercase tag name. The order of these calls is
        // the order of the children inside clientEvents.
        WriteOptionalElement("onbeforerequest", Layout.ClientSideEvents.OnBeforeRequest);
        WriteOptionalElement("onresponse", Layout.ClientSideEvents.OnResponse);
        WriteOptionalElement("oncolumnmove", Layout.ClientSideEvents.OnColumnMove);
        WriteOptionalElement("oncolumnresize", Layout.ClientSideEvents.OnColumnResize);
        WriteOptionalElement("oncolumnchanged", Layout.ClientSideEvents.OnColumnChanged);
        WriteOptionalElement("onrowselect", Layout.ClientSideEvents.OnRowSelect);
        WriteOptionalElement("oncellselect", Layout.ClientSideEvents.OnCellSelect);
        WriteOptionalElement("oncellclick", Layout.ClientSideEvents.OnCellClick);
        WriteOptionalElement("oncelldblclick", Layout.ClientSideEvents.OnCellDblClick);
        WriteOptionalElement("ongroupexpand", Layout.ClientSideEvents.OnGroupExpand);
        WriteOptionalElement("ongroupcollapse", Layout.ClientSideEvents.OnGroupCollapse);
        WriteOptionalElement("onchildrowexpand", Layout.ClientSideEvents.OnChildRowExpand);
        WriteOptionalElement("onchildrowcollapse", Layout.ClientSideEvents.OnChildRowCollapse);
        WriteOptionalElement("onkeydown", Layout.ClientSideEvents.OnKeyDown);
        WriteOptionalElement("onkeyup", Layout.ClientSideEvents.OnKeyUp);
        WriteOptionalElement("onrowselectorclick", Layout.ClientSideEvents.OnRowSelectorClick);
        WriteOptionalElement("onentereditmode", Layout.ClientSideEvents.OnEnterEditMode);
        WriteOptionalElement("onexiteditmode", Layout.ClientSideEvents.OnExitEditMode);
        WriteOptionalElement("onbeforeadd", Layout.ClientSideEvents.OnBeforeAdd);
        WriteOptionalElement("onafteradd", Layout.ClientSideEvents.OnAfterAdd);
        WriteOptionalElement("onbeforeupdate", Layout.ClientSideEvents.OnBeforeUpdate);
        WriteOptionalElement("onafterupdate", Layout.ClientSideEvents.OnAfterUpdate);
        WriteOptionalElement("onbeforedelete", Layout.ClientSideEvents.OnBeforeDelete);
        WriteOptionalElement("onafterdelete", Layout.ClientSideEvents.OnAfterDelete);
        WriteOptionalElement("onafterrp", Layout.ClientSideEvents.OnAfterResponseProcess);
        WriteOptionalElement("onunhandlederror", Layout.ClientSideEvents.OnUnhandledError);
        WriteOptionalElement("onrowvalidate", Layout.ClientSideEvents.OnRowValidate);
        WriteOptionalElement("oncalendarselect", Layout.ClientSideEvents.OnCalendarSelect);
        WriteOptionalElement("oninitialize", Layout.ClientSideEvents.OnInitialize);
        WriteOptionalElement("onrowcontextmenu", Layout.ClientSideEvents.OnRowContextMenu);
        WriteOptionalElement("oneditkeydown", Layout.ClientSideEvents.OnEditKeyDown);
        WriteOptionalElement("onfocus", Layout.ClientSideEvents.OnFocus);
        WriteOptionalElement("onlostfocus", Layout.ClientSideEvents.OnLostFocus);
        WriteOptionalElement("onbuttonclick", Layout.ClientSideEvents.OnButtonClick);
        WriteOptionalElement("oncheckboxclick", Layout.ClientSideEvents.OnCheckBoxClick);
        Append("</clientEvents>");

        // text settings
        Append("<textSettings>");
        // Each text item becomes a textItem element whose name attribute is the item key and whose
        // content is the text value appended as-is.
        foreach (WebGridTextItem textItem in Layout.TextSettings.TextItems)
        {
            Append("<textItem ");
            WriteAttribute("name", textItem.TextItem);
            Append(">");
            Append(textItem.TextValue);
            Append("</textItem>");
        }
        Append("</textSettings>");
        // This closes layoutsettings only after textSettings, so the images, row styles, group-by
        // box, client events and text items are all children of layoutsettings.
        Append("</layoutsettings>");

        // web combos
        Append("<webCombos count='" + Grid.webComboColumns.Count + "'>");
        if (Grid.webComboColumns.Count > 0)
        {
            foreach (WebGridColumn column in Grid.webComboColumns)
                WriteElement("webCombo", column.spareTextA);
        }
        Append("</webCombos>");

        // custom editors
        WebGridCustomEditorCollection editors = Grid.GetUtilizedCustomEditors(Grid.RootTable);
        Append("<customEditors count='" + editors.Count + "'>");
        if (editors.Count > 0)
        {
            foreach (WebGridCustomEditor editor in editors)
            {
                Append("<customEditor ");
                WriteAttribute("name", editor.Name);
                WriteAttribute("baseEditor", editor.Behavior.BaseEditorType.ToString());
                WriteAttribute("ddImage", editor.Behavior.DropdownButtonImageFile);
                WriteAttribute("ddType", editor.Behavior.DropdownButtonType.ToString());
                WriteAttribute("ddWidth", editor.Behavior.DropdownButtonWidth.ToString());
                WriteAttribute("hasDD", editor.Behavior.HasDropdownButton.ToString());
                WriteAttribute("tag", editor.Behavior.Tag);
                WriteAttribute("ctlType", editor.ControlType.ToString());
                // The script folder is passed through Grid.ResolveEditorPath rather than written
                // as stored on the editor.
                WriteAttribute("scriptFolder", Grid.ResolveEditorPath(editor.ScriptFolder));
                Append("/>");
            }
        }
        Append("</customEditors>");

        // tables
        Append("<tables>");
        // WriteTable receives null here. HasNestedRows and the table-level style methods in
        // WriteStyles are also called with null.
        WriteTable(null);
        Append("</tables>");
        WriteElement("hasGroup", Grid.HasNestedRows(null).ToString());

        // With no data source, both row counts are written as "0" and the root table is left
        // untouched.
        if (Grid.DataSource == null)
        {
            WriteElement("totalLoadedRows", "0");
            WriteElement("totalRows", "0");
        }
        else
        {
            // When ungroupedRowsRoot is unset it is pointed at RootTable.Rows before either count
            // is computed. The assignment stays on RootTable after rendering, so later renders
            // find it already set.
            if (Grid.RootTable.ungroupedRowsRoot == null)
                Grid.RootTable.ungroupedRowsRoot = Grid.RootTable.Rows;

            // totalLoadedRows is taken from GetVirtualPageSize, while totalRows is taken from
            // GetVirtualRowCount.
            WriteElement("totalLoadedRows", Grid.GetVirtualPageSize().ToString());
            WriteElement("totalRows", Grid.GetVirtualRowCount().ToString());
        }

        Append("</norrora.webui.webgrid>");
        Append("");
    }

    /// <summary>
    /// Writes two hidden inputs with empty values, whose id and name are both derived from
    /// Grid.name. For a grid named Orders the inputs are Orders and Orders_VS.
    /// </summary>
    protected void WriteViewStateFields()
    {
        string[] parts = new string[5];
        parts[0] = "<input type='hidden' id='";
        parts[1] = Grid.name;
        parts[2] = "' name='";
        parts[3] = Grid.name;
        parts[4] = "' value=''>";
        // The five parts join into one tag, with id and name given the same value so the field is
        // posted under its id.
        Append(string.Concat(parts));

        parts = new string[5];
        parts[0] = "<input type='hidden' id='";
        parts[1] = Grid.name;
        parts[2] = "_VS' name='";
        parts[3] = Grid.name;
        parts[4] = "_VS' value=''>";
        Append(string.Concat(parts));
    }

    /// <summary>
    /// Wraps all rules in a style element whose body sits inside HTML comment markers.
    /// </summary>
    protected void WriteStyles()
    {
        Append("<style type=\"text/css\"><!--\n");
        // The grid-wide base rules come first, ahead of the table-specific passes.
        WriteFormatRule(Layout.FrameStyle, "FrameStyle");
        WriteFormatRule(Layout.GroupByBox.Style, "GroupByBox");
        WriteFormatRule(Layout.GroupByBox.LabelStyle, "GroupByBoxLabel");
        WriteFormatRule(Layout.AlternatingRowStyle, "AltRow");
        WriteFormatRule(Layout.RowStyle, "Row");
        WriteFormatRule(Layout.NewRowStyle, "NewRow");
        WriteFormatRule(Layout.StatusBarStyle, "StatusBar");
        WriteFormatRule(Layout.ButtonStyle, "Button");
        WriteFormatRule(Layout.EditTextboxStyle, "EditTextbox");
        WriteFormatRule(Layout.PreviewRowStyle, "PreviewRow");
        WriteFormatRule(Layout.FilterRowStyle, "FilterRow");
        WriteFormatRule(Layout.HyperlinkStyle, "HyperLink");
        WriteFormatRule(Layout.RowHeaderStyle, "RowHeader");
        WriteFormatRule(Layout.SortedColumnStyle, "Sort");
        // From here the table, column, border and nested class passes run between the base rules
        // and the Header rule. Moving a call changes which of two equal-specificity rules takes
        // effect.
        RenderGridLineStyles();
        ApplyTableCssClasses(null);
        ApplyChildTableCssClasses(null);
        ApplyColumnStyles(null);
        ApplyTableStyles(null);
        RenderBorderStyles(null);
        ApplyNestedCssClasses(null);
        // The Header rule is written after the column and table rules, and the GroupRow and Footer
        // rules come after the column-set styles.
        WriteFormatRule(Layout.HeaderStyle, "Header");
        ApplyColumnSetStyles(null);
        WriteFormatRule(Layout.GroupRowInfoStyle, "GroupRow");
        WriteFormatRule(Layout.FooterStyle, "Footer");
        // Format conditions are written last, so among rules of equal specificity they override
        // everything earlier in this block.
        ApplyFormatConditions(null);
        Append("\n--></style>");
    }
}
