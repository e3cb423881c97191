/*
 * Writes the HTML for a grid row's preview row. It closes the current row and opens a row typed
 * 'PR', holding one cell that spans the data columns and shows the row's HTML-encoded preview
 * text. The cell's CSS class and inline format rules come from the alternating-row style or the
 * table's row cell style. Visibility attributes hide the row under collapsed parents or when the
 * self-reference indent flag is set.
 */
using System.Web;
using NorroRa.WebUI.WebGrid;
using System.Web.UI.WebControls;

internal partial class GridRenderer : CssStyleWriter
{
    internal void RenderPreviewRow(WebGridRow row, int columnCount, Unit indentWidth, int depth, StyleDefinition previewStyle)
    {
        WebGridTable table = row.Table;
        string cssClass = "";
        StyleDefinition rowStyle = table.RowCellStyle;
        WebGridFormatStyle formatStyle = new WebGridFormatStyle();
        // Only odd positions (1, 3, 5…) take the alternating style, and only when alternating
        // colors are on and that style is non-empty; position 4 falls to the else branch.
        if (Layout.AlternatingColors && !Layout.AlternatingRowStyle.IsEmpty() && row.Position % 2 != 0)
        {
            // An empty alternating font is first filled from a fresh format style's font.
            if (Layout.AlternatingRowStyle.IsFontEmpty()) Layout.AlternatingRowStyle.Font.CopyFrom(formatStyle.Font);
            cssClass = BuildStyleClass(Layout.AlternatingRowStyle, "AltRow");
            formatStyle.CopyFrom(Layout.AlternatingRowStyle);
        }
        else
        {
            cssClass = BuildStyleClass(rowStyle.Style, rowStyle.ClassName);
            formatStyle.CopyFrom(rowStyle.Style);
        }
        StyleDefinition tableStyle = table.RowCellStyle;
        // When the class names differ, both classes are emitted, and the table style is copied
        // first so that the row style merges over it.
        if (tableStyle.ClassName != rowStyle.ClassName)
        {
            cssClass = cssClass + " " + BuildStyleClass(tableStyle.Style, tableStyle.ClassName);
            formatStyle.CopyFrom(tableStyle.Style);
            formatStyle.MergeFrom(rowStyle.Style);
        }
        // Begins with "</tr>", so the caller must leave a row open; the preview row becomes its
        // sibling.
        Append("</tr><tr type='PR' style='");
        if (row.parentRow != null && !DisableHtmlEncoding)
        {
            if (row.parentRow.HasCollapsedParents() || !row.parentRow.Expanded || (row.parentRow.groupValue != null && row.parentRow.groupValue.EffectiveGroupMode == GroupMode.Collapsed))
            {
                if (!row.Parent.Expanded || !row.Parent.Expanded) Append("display: none;");
            }
        }
        // The leading semicolon keeps this rule separate from any earlier display rule.
        if (row.selfRefIndentFlag) Append("; display: none;");
        Append("'");
        if (table.SelfReferencingSettings.Enabled) Append(" srLevel='" + row.selfRefLevel.ToString() + "' ");
        Append(">");
        string cellMarkup = RenderCellMarkup(table, null, true, true);
        // Child tables in a hierarchical layout get a leading spacer cell; with column sets it
        // spans CalculateRowCount(false) rows.
        if (Layout.Hierarchical && !table.IsRootTable)
        {
            Append("<td valign=top style='margin:0; padding:0; ");
            if (table.PreviewRowSettings.DefaultExpanded) Append("height:100%;");
            else Append("height:1px;");
            Append("' ");
            if (table.IsUseColumnSet)
            {
                Append("rowSpan=");
                Append(table.CalculateRowCount(false).ToString());
                Append(" ");
            }
            Append(">");
            if (table.ParentTable.ResolvedRowHeaders == RowHeaders.Yes) RenderTreeSpacer(indentWidth);
            Append("");
        }
        // Expandable previews span one extra column, so a columnCount of 5 gives colSpan=6.
        Append("<td type='PRCell' colSpan=" + (table.PreviewRowSettings.Expandable ? columnCount + 1 : columnCount).ToString() + " ");
        Append("class='" + cssClass + " " + BuildCellMarkup(table, null, true, true) + "' style='");
        WriteFormatRulesIfEmitted(formatStyle);
        if (DisableHtmlEncoding) Append(cellMarkup);
        // A preview that is collapsed by default gets a 1px cell height and a hidden span;
        // otherwise any set height applies.
        if (!table.PreviewRowSettings.DefaultExpanded) Append(";height: 1px;");
        else if (!table.PreviewRowSettings.Height.IsEmpty) Append(";height: " + table.PreviewRowSettings.Height.ToString() + ";");
        Append("padding-left:" + table.PreviewRowSettings.Indentation.ToString() + ";");
        Append("'>");
        Append("<span ");
        Append("style='");
        if (!table.PreviewRowSettings.DefaultExpanded) Append("display:none;");
        Append("'>");
        string previewText;
        // With no preview field, or with an empty encoded value, the cell falls back to &nbsp; so
        // it still has content.
        if (row.previewRowValueField == null) previewText = "&nbsp;";
        else previewText = HttpUtility.HtmlEncode(row.PreviewRowValue.ToString());
        if (DisableHtmlEncoding) previewText = "Preview Row";
        if (previewText == "") previewText = "&nbsp;";
        Append(previewText);
        Append("</span>");
        Append("</td>");
        Append("</tr>");
    }

    internal void ClearTableState(WebGridTable table)
    {
    }
}
