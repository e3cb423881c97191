/*
 * Writes the HTML for a grid's column header cells, filter cells and group-level separator rows,
 * appending markup text piece by piece through Append, plus small helpers that pick the border
 * style text for a cell. Header and filter cells follow the same pattern: resolve a style and CSS
 * class, write the td with layout attributes (r, c, cs and spans) when the table uses column sets,
 * then size an inner span from the column width or the summed widths of the layouts the cell
 * spans. Both cell methods can assign the table's default width to a column whose width is empty,
 * so later rendering of that column sees the default. RenderGroupLevelRows draws connector lines
 * for nested tables, one 25px cell per nesting level.
 */
using System;

  internal partial class GridRenderer : CssStyleWriter
  {
    protected void RenderHeaderCell(NorroRa.WebUI.WebGrid.WebGridColumn column, NorroRa.WebUI.WebGrid.WebGridTable table, bool isGroupColumn)
    {
      NorroRa.WebUI.WebGrid.WebGridFormatStyle style = column.HeaderStyle;
      // An empty column header style is replaced by the table's header style; a non-empty one is
      // merged with it, so the table style supplies what the column leaves unset.
      if (style.IsEmpty()) {
        style = table.HeaderCellStyle.Style;
      }
      else {
        style.MergeFrom(table.HeaderCellStyle.Style);
      }
      // The class name is tied to the column only when the column has its own header style, e.g.
      // "Header-Orders-Price"; otherwise the table's shared header class is reused.
      string cssClass = BuildStyleClass(style, (!column.HeaderStyle.IsEmpty())?"Header-"+table.tableName+"-"+column.Name:table.HeaderCellStyle.ClassName);
      // Group-by columns are rendered without raising the grid's column initialization callback.
      if (!isGroupColumn)
        Grid.OnInitializeColumn(column);

      Append("<td ");
      NorroRa.WebUI.WebGrid.WebGridRowLayout layout = null;
      // With column sets, the cell carries its layout position as r, c and cs attributes, and
      // colSpan or rowSpan only when greater than 1; a column without a layout gets none of these.
      if (table.IsUseColumnSet) {
        layout = table.FindRowLayout(column.Name);
        if (layout != null) {
          Append(" r="+layout.Row.ToString()+" c="+layout.Col.ToString()+" cs="+layout.OwnerColumnSet.Position+" ");
          if (layout.ColSpan > 1)
            Append("colSpan="+layout.ColSpan+" ");
          if (layout.RowSpan > 1)
            Append("rowSpan="+layout.RowSpan+" ");
        }
        Append(" onresize='_wgCHResize()'");
      }
      Append(" colName='"+column.Name+"'");

      if (isGroupColumn) {
        Append(" gridId='"+Grid.name+"'");
        Append(" tblName='"+column.Table.Name+"'");
        Append(" type='GroupColumn'");
        Append(" sortOrder='"+column.SortOrder.ToString()+"'");
      }
      else {
        if (column.HeaderTooltip != "")
          Append(" hasTooltip=true title='"+column.HeaderTooltip+"' ");
        // Client script can read the column's binding, grouping and sort state from these
        // attributes.
        Append(" type='Column' dataBound='"+column.Bound.ToString()+"'");
        Append(" isGrouped='"+column.IsGrouped.ToString()+
          "' isSorted='"+column.IsSorted.ToString()+"'");
        Append(" sortOrder='"+column.SortOrder.ToString()+"'");
      }
      Append(" class='"+cssClass+"' style='");
      WriteFormatRulesIfEmitted(style);
      // This writes the default back into the column, so the width rule below and the inner span
      // width use it.
      if (column.Width.IsEmpty) {
        column.Width = table.ColumnWidthDefault;
      }
      // Under column sets only a height from the layout is written; the width rule and the
      // row-height fallback chain (cell style, then table default, then grid layout default) apply
      // only without column sets.
      if (table.IsUseColumnSet) {
        if (layout != null)
          Append("height:"+layout.Height.ToString()+";");
      }
      else {
        Append("width:"+column.Width.ToString()+";");
        if (!style.Height.IsEmpty)
          Append("height:"+style.Height.ToString()+";");
        else if (!table.RowHeightDefault.IsEmpty)
          Append("height:"+table.RowHeightDefault.ToString()+";");
        else
          Append("height:"+this.Layout.RowHeightDefault.ToString()+";");
      }
      Append("' >");

      // Inner width starts from the column width; a non-group cell with a layout uses the layout
      // width plus each layout it spans in the same row, e.g. Col=2, ColSpan=3 adds the layouts at
      // columns 3 and 4: 100+80+60 gives 240. Spanned positions with no layout add nothing.
      double width = column.Width.Value;
      if (layout != null && !isGroupColumn) {
        width = layout.Width;
        if (layout.ColSpan > 1) {
          for (int col = layout.Col + 1; col < layout.Col + layout.ColSpan; col++) {
            NorroRa.WebUI.WebGrid.WebGridRowLayout spanned = layout.OwnerColumnSet.FindLayout(layout.Row, col);
            if (spanned != null)
              width = width + spanned.Width;
          }
        }
      }
      System.Web.UI.WebControls.Unit spanWidth;
      // A sorted column loses 20 pixels of text width for the sort indicator, so 240 becomes a
      // 220px span; any other header gets a 100% span.
      if (column.IsSorted && column.SortOrder != NorroRa.WebUI.WebGrid.SortOrder.Disabled) {
        width = width - 20;
        spanWidth = new System.Web.UI.WebControls.Unit(width + "px");
      }
      else {
        spanWidth = new System.Web.UI.WebControls.Unit("100%");
      }

      string[] parts = new string[5];
      parts[0] = "<span ";
      // When the style does not wrap, the span gets the DefNOBR class and its content is also
      // wrapped in nobr tags below.
      parts[1] = (style.Wrap)?"":"class='DefNOBR' ";
      parts[2] = " style='overflow-x: hidden; width: ";
      parts[3] = spanWidth.ToString();
      parts[4] = "'>";
      Append(string.Concat(parts));

      if (!style.Wrap)
        Append("<nobr>");
      // The header image is skipped for the row checker column, which shows a checkbox instead.
      if (column.HeaderImage != "" && !column.IsRowChecker) {
        Append("<img align=absmiddle src='"+this.Layout.ImageSettings.Folder+column.HeaderImage+"'>");
      }
      if (column.IsRowChecker) {
        // Clicking this header checkbox calls the client function wgCheckBoxHeaderClick with the
        // checkbox element.
        Append("<input hidefocus type=checkbox class='DefChkBox' onclick='wgCheckBoxHeaderClick(this)'>");
      }
      else if (column.caption != "")
        Append(column.caption);
      else
        Append("");
      if (!style.Wrap)
        Append("</nobr>");
      Append("</span>");
      // The DefSI span is always written so the sort indicator slot exists, but it stays empty
      // unless the column is sorted with sorting enabled.
      Append("<span class='DefSI'>");

      if (column.IsSorted && column.SortOrder != NorroRa.WebUI.WebGrid.SortOrder.Disabled) {
        NorroRa.WebUI.WebGrid.ImageSettings images = this.Layout.ImageSettings;
        if (column.SortOrder == NorroRa.WebUI.WebGrid.SortOrder.Ascending) {
          // With no ascending image configured, a text glyph is written in a span sized to the
          // header font and coloured by the style; otherwise the configured image from the image
          // folder is used.
          if (images.SortAscImage == "") {
            Append("<span class='DefSIcon' style='font-size:");
            Append(style.Font.Size.ToString());Append(";");
            WriteStyleRule(style, "color");
            // The extra positioning and webdings font rules are written only when
            // DisableHtmlEncoding is true.
            if (this.DisableHtmlEncoding)
            {
              Append("overflow: hidden; position: relative; top:-3px; vertical-align: top; height: 14px; font-family:webdings;");
            }
            Append("'>5</span>");
          }
          else {
            Append("<img align='absmiddle' src='"+this.Layout.ImageSettings.Folder+this.Layout.ImageSettings.SortAscImage+"'>");
          }
        }
        else {
          // The descending branch mirrors the ascending one, using the descending image setting
          // and a different glyph.
          if (images.SortDescImage == "") {
            Append("<span class='DefSIcon' style='font-size:");
            Append(style.Font.Size.ToString());Append(";");
            WriteStyleRule(style, "color");
            if (this.DisableHtmlEncoding)
            {
              Append("overflow: hidden; position: relative; top:-3px; vertical-align: top; height: 14px; font-family:webdings;");
            }
            Append("'>6</span>");
          }
          else {
            Append("<img align='absmiddle' src='"+this.Layout.ImageSettings.Folder+images.SortDescImage+"'>");
          }
        }
      }
      Append("</span>");
      Append("");
    }

    protected void RenderFilterCell(NorroRa.WebUI.WebGrid.WebGridColumn column, NorroRa.WebUI.WebGrid.WebGridTable table, bool filterDisabled)
    {
      // A null column writes no markup at all.
      if(column == null) return;

      NorroRa.WebUI.WebGrid.WebGridFormatStyle style = table.FilterStyleDefinition.Style;
      string cssClass = BuildStyleClass(style, table.FilterStyleDefinition.ClassName);

      NorroRa.WebUI.WebGrid.WebGridFormatStyle rowStyle = this.Layout.FilterRowStyle;
      string rowClass = "";
      if (!this.Layout.FilterRowStyle.IsEmpty()) {
        rowClass = BuildStyleClass(rowStyle, "FilterRow");
      }

      NorroRa.WebUI.WebGrid.WebGridRowLayout layout = null;
      // Unbound columns are always treated as filter-disabled, whatever the caller passed.
      if (!column.bound)
        filterDisabled = true;
      Append("<td noWrap");
      if (!filterDisabled)
        Append(" type='FilterColumn'");

      // The layout is looked up only for enabled filters; under column sets a disabled filter cell
      // instead gets a rowSpan taken from table.CalculateRowCount(false).
      if (table.IsUseColumnSet) {
        if (filterDisabled == false)
          layout = table.FindRowLayout(column.Name);

        if (layout != null) {

          Append(" r="+layout.Row.ToString()+" c="+layout.Col.ToString()+" cs="+layout.OwnerColumnSet.Position+" ");

          if (layout.ColSpan > 1)
            Append("colSpan="+layout.ColSpan+" ");
          if (layout.RowSpan > 1) {
            Append("rowSpan="+layout.RowSpan+" ");
          }
        }
        else if (filterDisabled) {
          Append(" rowSpan=");
          Append(table.CalculateRowCount(false).ToString());
          Append(" ");
        }
      }
      Append(" colName='"+column.Name+"'");
      Append(" filterType='"+((int)column.FilterType)+"'");
      // cellValue holds the filter text attribute-encoded and is omitted when filtering is
      // disabled or the text is empty.
      if (!filterDisabled && column.FilterText != "")
        Append(" cellValue=\""+System.Web.HttpUtility.HtmlAttributeEncode(column.FilterText)+"\" ");

      // The class attribute combines the filter class, the border style text from BuildCellMarkup
      // and, when the grid defines a filter row style, the FilterRow class; without a layout the
      // cell overload is called with a null cell.
      Append(" class='"+cssClass);
      Append(" ");
      if (layout != null)
        Append(BuildCellMarkup(table, layout, true, false, false));
      else
        Append(BuildCellMarkup(table, null, false, false));
      if (rowClass != "")
        Append(" "+rowClass);
      Append("' style='");
      WriteFormatRulesIfEmitted(style);
      WriteFormatRulesIfEmitted(rowStyle);
      string gridLineCss = table.BuildGridLineCss();
      // The table's grid-line rules are added to the inline style only when DisableHtmlEncoding is
      // true.
      if (this.DisableHtmlEncoding)
        Append(gridLineCss);
      Append("' >");

      // The default width is written back only for enabled filters; the width is then computed the
      // same way as for header cells.
      if (column.Width.IsEmpty && !filterDisabled)
        column.Width = table.ColumnWidthDefault;
      double width = column.Width.Value;
      if (layout != null) {
        width = layout.Width;
        if (layout.ColSpan > 1) {
          for (int col = layout.Col + 1; col < layout.Col + layout.ColSpan; col++) {
            NorroRa.WebUI.WebGrid.WebGridRowLayout spanned = layout.OwnerColumnSet.FindLayout(layout.Row, col);
            if (spanned != null)
              width = width + spanned.Width;
          }
        }
      }
      // Twenty pixels are always reserved for the filter image, so a 120 width becomes 100.
      width = width - 20;

      if (!filterDisabled) {
        Append("<span content ");
        Append("value=\""+System.Web.HttpUtility.HtmlAttributeEncode(column.FilterText)+"\" ");
        Append("style='overflow-x: hidden; width: "+width+"'>");

        // A value list maps the stored filter text to its display text; empty text is left as is.
        string displayText = column.FilterText;
        if (column.valueList != null && displayText != "")
          displayText = column.valueList.GetDisplayText(displayText);

        // A checkbox is shown when the filter edit type is Checkbox, or Default on a checkbox
        // column; it is checked only when the display text is exactly "True".
        if ((column.FilterEditType == NorroRa.WebUI.WebGrid.FilterEditType.Default && column.EditType == NorroRa.WebUI.WebGrid.EditType.Checkbox)
          || column.FilterEditType == NorroRa.WebUI.WebGrid.FilterEditType.Checkbox) {
          Append("<input type='checkbox' class='DefChkBox' ");
          if (displayText == "True")
            Append("checked");
          Append(">");
        }
        else {
          // For DateTime columns with a format string, a non-empty _XMLPERIOD replaces the display
          // text.
          if (column.DataType == "System.DateTime" && column.DataFormatString != "" && column._XMLPERIOD != "")
            displayText = column._XMLPERIOD;
          Append(System.Web.HttpUtility.HtmlEncode(displayText));
        }
        Append("</span>");

        string[] image = new string[6];
        image[0] = "<img ";
        // A NoFilter column gets a disabled grey image with no click handler; other columns open
        // the filter menus through wgShowFilterMenus.
        image[1] = (column.FilterType == NorroRa.WebUI.WebGrid.ColumnFilterType.NoFilter)?
          " disabled style='filter:gray()'":"onclick='wgShowFilterMenus(this)' style='cursor: hand'";
        image[2] = " align='absmiddle' src='";
        image[3] = this.Layout.ImageSettings.ImagesFolder;
        image[4] = this.Layout.ImageSettings.FilterImageFile;
        image[5] = "'>";
        Append(string.Concat(image));
      }
      Append("");
    }

    protected void RenderGroupLevelRows(NorroRa.WebUI.WebGrid.WebGridTable table)
    {
      // Only nested tables get a separator row; the root table writes nothing here.
      if (!table.IsRootTable) {
        System.Drawing.Color lineColor = this.Layout.GroupByBox.ConnectorLineColor;
        // The connector border is built as "#", the hex colour, " 1px " and the CSS form of the
        // connector line style.
        string connectorBorder = "#" + tohex(lineColor.ToArgb()) + " 1px " + ToCssBorderStyle(this.Layout.GroupByBox.ConnectorLineStyle);

        Append("<tr id='trGBBRowSep_"+Grid.name+"_"+table.Name+"'");
        Append(">");
        Append("<td>");
        Append("<table cellspacing=0 cellpadding=1 border=0");
        Append(" tblName='"+table.Name+"' gridId='"+Grid.name+"'");
        Append(" style='height: 3px; cursor: default;'><tr>");

        System.Collections.ArrayList positions = table.GetPositionClasses();
        // Levels run from 1 to TableLevel; positions is read at index level-1 for every level
        // before the last, so it needs at least TableLevel-1 entries.
        for (int tableLevel = 1; tableLevel <= table.TableLevel; tableLevel++) {
          Append("<td style='width:25px; height: 3px; margin: 0; padding:0'>");
          // A vertical connector line is drawn in the last level's cell and in any earlier level
          // whose position class is "Continuos"; other levels get an empty 25px cell.
          if (tableLevel == table.TableLevel || positions[tableLevel - 1].ToString() == "Continuos") {
            Append("<table style='HEIGHT: 100%; FONT-SIZE: 1px;' cellSpacing=0 cellPadding=0 width=100% border=0>");
            Append("<tr>");
            Append("<td style='WIDTH: 50%' noWrap>&nbsp;</td>");
            Append("<td style='BORDER-LEFT: "+connectorBorder+"'>&nbsp;</td>");
            Append("");
            Append("</table>");
          }
          Append("");
        }
        Append("</tr></table>");
        Append("");
      }
    }

    protected string RenderCellMarkup(NorroRa.WebUI.WebGrid.WebGridTable table, NorroRa.WebUI.WebGrid.WebGridCell cell, bool firstOption, bool secondOption)
    {
      // Without column sets and without a visible preview row, only the table's grid-line rules
      // are returned; otherwise the border style is built with the final flag set to true.
      if (table.IsUseColumnSet == false && table.PreviewRowVisible == false)
        return table.BuildGridLineCss();

      return BuildCellBorderStyle(table, cell, null, firstOption, secondOption, true);
    }

    protected string RenderCellMarkup(NorroRa.WebUI.WebGrid.WebGridTable table, NorroRa.WebUI.WebGrid.WebGridRowLayout layout, bool hasLayout, bool firstOption, bool secondOption)
    {
      if (table.IsUseColumnSet == false && table.PreviewRowVisible == false)
        return table.BuildGridLineCss();
      return BuildCellBorderStyle(table, null, layout, firstOption, secondOption, true);
    }

    protected string BuildCellMarkup(NorroRa.WebUI.WebGrid.WebGridTable table, NorroRa.WebUI.WebGrid.WebGridCell cell, bool firstOption, bool secondOption)
    {
      // Unlike RenderCellMarkup, these overloads always call BuildCellBorderStyle, passing false
      // as the final flag.
      return BuildCellBorderStyle(table, cell, null, firstOption, secondOption, false);
    }
    protected string BuildCellMarkup(NorroRa.WebUI.WebGrid.WebGridTable table, NorroRa.WebUI.WebGrid.WebGridRowLayout layout, bool hasLayout, bool firstOption, bool secondOption)
    {
      return BuildCellBorderStyle(table, null, layout, firstOption, secondOption, false);
    }
  }
