/*
 * Writes the HTML for grid table cells into the renderer's output buffer: leading footer cells,
 * row-header cells, empty column headers, data cells, preview-row toggle cells and column-set
 * captions. Each method builds a td tag by joining strings, gets its class from BuildStyleClass
 * and writes inline rules through WriteFormatRulesIfEmitted. Column and row spans come from the
 * row layout, or from table.CalculateRowCount when the table uses column sets. When
 * DisableHtmlEncoding is set, several cells also carry padding or format rules inline.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.UI.Design.WebControls;
using System.DirectoryServices;
using NorroRa.WebUI.WebGrid;

/// <summary>
/// Part of serverside part of generating of HTML Table
/// </summary>
internal partial class GridRenderer : CssStyleWriter
{
    /// <summary>
    /// Renders footer cells
    /// </summary>
    protected int RenderFooterCells(WebGridTable table, string className, WebGridFormatStyle style)
    {
        // Counts every cell written, and the caller gets this count back; the hierarchical cell
        // below also reads it to decide whether to drop its left border.
        int e = 0;

        // Only non-root tables get this extra leading spacer cell, which counts toward e.
        if (!table.IsRootTable)
        {
            Unit height = style.Height;
            // An empty style height falls back to 100%, and the same value is passed on to
            // RenderSpacing.
            if (height == Unit.Empty)
            {
                height = new Unit("100%");
            }

            Append("<td class='DefRHI' ");
            // With DisableHtmlEncoding, padding and margin are zeroed together with the height.
            // Otherwise the height is written only when column sets are off, because the
            // column-set case gets a rowSpan below instead.
            if (DisableHtmlEncoding)
            {
                Append("style='padding:0; margin:0; height: " + height.ToString() + "' ");
            }
            else if (!table.IsUseColumnSet)
            {
                Append("style='height:" + height.ToString() + "' ");
            }

            if (table.IsUseColumnSet)
            {
                Append("rowSpan=");
                Append(table.CalculateRowCount(false).ToString());
                Append(" ");
            }
            Append(">");
            RenderSpacing(height, true, true);
            Append("");
            e++;
        }

        // Writes one cell per grouped column. Each cell after the first drops its left border, and
        // each cell except the last drops its right border. With hierarchical layout every cell
        // drops its right border, because another cell follows. Example: 3 grouped columns,
        // non-hierarchical: cell 0 keeps its left border only, cell 1 keeps neither, cell 2 keeps
        // its right border only.
        for (int i = 0; i < table.GroupedColumns.Count; i++)
        {
            Append("<td type='ColFooter' class='" + className + "' style='");
            WriteFormatRulesIfEmitted(style);
            Append("width: 16 px;");
            if (i > 0)
            {
                Append("border-left-width: 0px;");
            }
            if (i + 1 < table.GroupedColumns.Count || Layout.Hierarchical)
            {
                Append("border-right-width: 0px;");
            }
            Append("' ");
            if (table.IsUseColumnSet)
            {
                Append("rowSpan=");
                Append(table.CalculateRowCount(true).ToString());
                Append(" ");
            }
            Append("");
            e++;
        }

        if (Layout.Hierarchical)
        {
            Append("<td type='ColFooter' class='" + className + "' style='");
            WriteFormatRulesIfEmitted(style);
            Append("width: 22 px;");
            // The left border is dropped when an earlier cell sits beside this one. For root
            // tables any earlier cell counts. For child tables e already includes the spacer, so e
            // must exceed 1. Example: a child table with no grouped columns has e=1, so the border
            // stays.
            if ((e > 0 && table.IsRootTable) || e > 1)
            {
                Append("border-left-width: 0px;");
            }
            Append(" border-right-width: 0px");
            Append("' ");
            if (table.IsUseColumnSet)
            {
                Append("rowSpan=");
                Append(table.CalculateRowCount(true).ToString());
                Append(" ");
            }
            Append(">&nbsp;</td>");
            e++;
        }

        // A row header is written when the table says Yes, or when the table says Default and the
        // layout says Yes.
        if (table.RowHeaders == RowHeaders.Yes ||
            (table.RowHeaders == RowHeaders.Default && Layout.RowHeaders == RowHeaders.Yes))
        {
            this.RenderRowHeader(
                table,
                className,
                style,
                "",
                "RFHeader",
                false
                );
            e++;
        }

        // Expandable preview rows reserve a cell as wide as the layout's row header width.
        if (table.PreviewRowVisible && table.PreviewRowSettings.Expandable)
        {
            Append("<td class='" + className + "' ");

            if (table.IsUseColumnSet)
            {
                Append("rowSpan=" + table.CalculateRowCount(false) + " ");
            }

            Append("style='");
            Append("width: " + this.Layout.RowHeaderWidth.ToString() + "px; border: 0");
            if (DisableHtmlEncoding)
            {
                WriteFormatRules(style);
            }
            Append("'");
            Append(">");
            Append("");
            e++;
        }
        return e;
    }

    /// <summary>
    /// Renders a row header cell
    /// </summary>
    internal void RenderRowHeader(WebGridTable table, bool applyStyle)
    {
        // The header class and format rules are used only when applyStyle is set and the table is
        // root; otherwise the class attribute is written empty. applyStyle is also passed to
        // CalculateRowCount.
        WebGridFormatStyle s = table.HeaderCellStyle.Style;

        string className = BuildStyleClass(s, table.HeaderCellStyle.ClassName);

        Append("<td class='" + ((applyStyle && table.IsRootTable) ? className : "") + "' style='");

        if (applyStyle && table.IsRootTable)
        {
            WriteFormatRulesIfEmitted(s);
        }
        Append("width:100%;");

        Append("' ");
        if (table.IsUseColumnSet)
        {
            Append("rowSpan=");
            Append(table.CalculateRowCount(applyStyle).ToString());
            Append(" ");
        }
        Append("></td>");
    }

    internal void RenderEmptyColumnHeader(WebGridTable table, NorroRa.WebUI.WebGrid.WebGridRowLayout rowLayout)
    {
        WebGridFormatStyle s = table.HeaderCellStyle.Style;

        WebGridFormatStyle i = s;

        Append("<td type='EmptyColHeader' class='" + BuildStyleClass(i, table.HeaderCellStyle.ClassName) + "' style='");
        WriteFormatRulesIfEmitted(s);
        Append("' ");

        // A null rowLayout writes no spans. A span is written only when it exceeds 1, since 1 is
        // the HTML default.
        if (rowLayout != null)
        {
            if (rowLayout.ColSpan > 1)
                Append("colSpan=" + rowLayout.ColSpan + " ");
            if (rowLayout.RowSpan > 1)
                Append("rowSpan=" + rowLayout.RowSpan + " ");
        }
        Append("></td>");
    }

    internal void RenderDataCell(WebGridTable table, NorroRa.WebUI.WebGrid.WebGridRowLayout rowLayout, NorroRa.WebUI.WebGrid.WebGridRow row, string cellType)
    {
        LayoutSet r = table.layout;

        StyleDefinition cell = null;

        string a = "";
        string attr = "";

        WebGridFormatStyle s = new WebGridFormatStyle();

        // The cell type "EFCell" takes the footer style; any other type takes the row cell style.
        if (cellType == "EFCell")
        {
            cell = table.FooterCellStyle;
        }
        else
        {
            cell = table.RowCellStyle;
        }

        attr = cell.ClassName;
        s = cell.Style;

        // Cells that are not footer cells, at odd row positions (1, 3, 5…), switch to the
        // alternating style when alternating colors are on and that style is not empty. A missing
        // font is copied into the layout's shared AlternatingRowStyle itself, so the change stays
        // for every later cell.
        if (cellType != "EFCell" && r.AlternatingColors && !r.AlternatingRowStyle.IsEmpty() && row.Position % 2 != 0)
        {
            if (r.AlternatingRowStyle.IsFontEmpty())
                r.AlternatingRowStyle.Font.CopyFrom(s.Font);

            attr = "AltRow";
            s = r.AlternatingRowStyle;
        }

        // The markup in a is written into the style attribute only under DisableHtmlEncoding.
        // BuildCellMarkup's result is always added to the class list.
        a = RenderCellMarkup(table, rowLayout, true, false, false);

        Append("<td type='" + cellType + "' class='" + BuildStyleClass(s, attr) + " " + BuildCellMarkup(table, rowLayout, true, false, false) + "' style='");

        WebGridFormatStyle i = s;

        WriteFormatRulesIfEmitted(i);
        if (DisableHtmlEncoding)
        {
            Append(a);
        }
        Append("' ");

        if (rowLayout != null)
        {
            if (rowLayout.ColSpan > 1) Append("colSpan=" + rowLayout.ColSpan + " ");
            if (rowLayout.RowSpan > 1) Append("rowSpan=" + rowLayout.RowSpan + " ");
        }

        Append("></td>");

    }

    internal void RenderPreviewRow(WebGridTable table, NorroRa.WebUI.WebGrid.WebGridRow row, string cellType)
    {
        LayoutSet r = table.layout;

        StyleDefinition cell = table.RowCellStyle;

        string attr = "";
        WebGridFormatStyle s = new WebGridFormatStyle();

        string a = table.BuildGridLineCss();

        attr = cell.ClassName;
        s = cell.Style;

        // Same alternating-row rule as RenderDataCell, but with no footer exception, since preview
        // cells always use the row cell style.
        if (r.AlternatingColors && !r.AlternatingRowStyle.IsEmpty() && row.Position % 2 != 0)
        {
            if (r.AlternatingRowStyle.IsFontEmpty())
                r.AlternatingRowStyle.Font.CopyFrom(s.Font);

            attr = "AltRow";
            s = r.AlternatingRowStyle;
        }

        a = RenderCellMarkup(table, null, false, false);

        Append("<td type='" + cellType + "' class='" + BuildStyleClass(s, attr) + " " + BuildCellMarkup(table, null, false, false) + "' style='padding:0;");

        WriteFormatRulesIfEmitted(s);
        if (DisableHtmlEncoding)
        {
            Append(a);
        }
        Append("' ");

        // bool.ToString writes "True" or "False". eHeight is added only when the preview height is
        // set.
        Append("expanded='" + table.PreviewRowSettings.DefaultExpanded.ToString() + "' ");

        if (!table.PreviewRowSettings.Height.IsEmpty)
            Append("eHeight='" + table.PreviewRowSettings.Height.ToString() + "'");

        // The rowSpan is one less than the full row count. Example: CalculateRowCount(false)
        // returns 3, so rowSpan=2.
        if (table.IsUseColumnSet || table.PreviewRowVisible)
        {
            Append("rowSpan=" + (table.CalculateRowCount(false) - 1).ToString() + " ");
        }

        Append(">");

        // The toggle image path is the image folder followed by the expand or the collapse image,
        // chosen by DefaultExpanded. Clicking it calls the client function wgTogglePR with the
        // image element.
        Append("<img src='" + r.ImageSettings.Folder);
        if (table.PreviewRowSettings.DefaultExpanded)
            Append(r.ImageSettings.PreviewRowExpandImage);
        else
            Append(r.ImageSettings.PreviewRowCollapseImage);
        Append("' ");

        Append("onclick='wgTogglePR(this)' ");
        Append(">");
        Append("");
    }

    internal void RenderColumnCaption(WebGridColumnSet columnSet)
    {
        WebGridFormatStyle originalStyle = columnSet.HeaderCssStyle.Style;

        string attr = columnSet.HeaderCssStyle.ClassName;

        string className = BuildStyleClass(originalStyle, attr);
        // The cell gets two classes: the column set's own header class, followed by the table's
        // header cell class.
        string headerClassName = BuildStyleClass(columnSet.table.HeaderCellStyle.Style, columnSet.table.HeaderCellStyle.ClassName);

        Append("<td type='CSHeader' pos='" + columnSet.Position + "' class='" + className + " " + headerClassName + "' style='");

        // Inline rules are written only under DisableHtmlEncoding: the table header style first,
        // then the column set's own style after it.
        if (DisableHtmlEncoding)
        {
            WriteFormatRulesIfEmitted(columnSet.table.HeaderCellStyle.Style);
            WriteFormatRulesIfEmitted(originalStyle);
        }

        // The column set's height is written even when DisableHtmlEncoding is off.
        if (!originalStyle.Height.IsEmpty)
        {
            Append(";height: " + originalStyle.Height.ToString() + ";");
        }
        Append("' ");
        Append("colSpan=");
        // The caption spans every column of the set.
        Append(columnSet.ColumnCount.ToString());
        Append(" ");
        Append(">");

        // With no caption and no image, a non-breaking space keeps the cell from being empty.
        // Otherwise the image, if any, comes before the caption text.
        if (columnSet.CaptionImage == "" && columnSet.Caption == "")
        {
            Append("&nbsp;");
        }
        else
        {
            if (columnSet.CaptionImage != "")
            {
                Append("<img align=absmiddle src='" + Layout.ImageSettings.Folder + columnSet.CaptionImage + "'>");
            }
            Append(columnSet.Caption);
        }
        Append("");
    }

}
