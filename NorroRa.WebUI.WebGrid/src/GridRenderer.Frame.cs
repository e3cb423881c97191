/*
 * Writes the HTML for a grid's outer parts into the renderer's output through Append: the frame
 * div, the group-by box, table captions, column groups, tree-line cells and the status bar. Most
 * methods branch on DisableHtmlEncoding: when it is set they write inline styles, literal image
 * URLs and fixed sizes; otherwise they write CSS class names and client script hooks. Element ids
 * end in Grid.name so client scripts can find the parts of one grid. RenderFrameStart opens a div
 * that only RenderFrameEnd closes, so the two calls must wrap the grid's inner content.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Web;
using System.Windows.Forms;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing.Design;
using System.Resources;
using System.Data.SqlClient;

using System.DirectoryServices;


  internal partial class GridRenderer : CssStyleWriter
  {
    /// <summary>
    /// Draws one tree-line segment as a three-row nested table. The top row carries the vertical
    /// line. The 9px middle row holds the expand button and the horizontal connector. The bottom
    /// row continues the vertical line unless the row is the last sibling.
    /// </summary>
    protected void RenderHierarchyCell(Unit width, bool noChildren, bool isLast, NorroRa.WebUI.WebGrid.WebGridRow row)
    {
      string folder = this.Layout.ImageSettings.Folder;
      string lineImage = folder + "I.gif";
      string buttonImage = folder + "plus-xp.gif";
      string cornerImage = folder + "_.gif";
      string contImage = folder + "ICont.gif";
      string lastImage = folder + "I_.gif";
      // A leaf shows a line piece instead of the plus button: a continuing line (ICont.gif) for a
      // middle sibling and an end piece (I_.gif) for the last one.
      if (noChildren && !isLast)
        buttonImage = contImage;
      if (noChildren && isLast)
        buttonImage = lastImage;

      // In the image branch, row.ChildNotExpandable and row.Expanded are never read, so a node
      // with children always shows plus-xp.gif.
      if (this.DisableHtmlEncoding)
      {
        // Without tree lines, the blank image stands in for both the line and the corner. The
        // cells keep their widths, so the indent stays the same.
        if (!this.Layout.TreeLines)
        {
          lineImage = folder + "wg_Blank.gif";
          cornerImage = lineImage;
        }
        this.Append("<TABLE style='TABLE-LAYOUT: fixed; WIDTH: 22px; HEIGHT:100%'");
        this.Append("cellSpacing=0 cellPadding=0  border=0><TBODY><TR height='50%'><TD ");
        this.Append("style='FONT-SIZE: 5px; BACKGROUND-IMAGE: url(" + lineImage + " ); WIDTH: 14px; BACKGROUND-REPEAT: repeat-y'></TD><TD style='FONT-SIZE: 5px; '></TD></TR>");
        // Only nodes with children get the wgtgHier click handler; leaves are inert.
        this.Append("<TR style='HEIGHT: 9px'><TD " + (!noChildren ? "onclick='wgtgHier(this)'" : "")
          + " style='BACKGROUND-IMAGE: url(" + buttonImage + "); WIDTH: 14px; BACKGROUND-REPEAT: no-repeat;'></TD>");
        this.Append("<TD style='BACKGROUND-IMAGE: url(" + cornerImage + "); BACKGROUND-REPEAT: repeat-x; WIDTH: 5px'>");
        this.Append("</TD></TR>");
        this.Append("<TR height='100%'>");
        this.Append("<TD style='FONT-SIZE: 5px;");
        // For the last sibling the lower cell gets no background, so the vertical line stops at
        // the connector.
        if (!isLast)
          this.Append("BACKGROUND-IMAGE: url(" + lineImage + "); ");
        this.Append("WIDTH: 14px; BACKGROUND-REPEAT: repeat-y'></TD>");
        this.Append("<TD style='FONT-SIZE: 5px;'></TD></TR></TBODY></TABLE>");
        return;
      }

      string buttonClass = "";
      string lineClass = "DefHA";
      string cornerClass = "DefHC";
      // The "N" suffix picks the no-line class variants, for example DefHAN and DefHCN.
      if (!this.Layout.TreeLines)
      {
        lineClass += "N";
        cornerClass += "N";
      }
      // ChildNotExpandable forces leaf rendering, which means no button and no click handler, even
      // when the caller passed noChildren as false.
      if (row != null && row.ChildNotExpandable)
        noChildren = true;
      // Button class: a last leaf gets DefHBEL, another leaf DefHBE (both with "N" when there are
      // no tree lines), an expanded row DefHBM, and anything else DefHB, including a null row with
      // children.
      if (noChildren)
      {
        buttonClass = isLast ? "DefHBEL" : "DefHBE";
        if (!this.Layout.TreeLines)
          buttonClass += "N";
      }
      else if (row != null && row.Expanded)
        buttonClass = "DefHBM";
      else
        buttonClass = "DefHB";
      this.Append("<TABLE class='DefHTB' cellSpacing=0 cellPadding=0  border=0 ");
      this.Append("style='HEIGHT: 100%");
      this.Append("'><TBODY><TR height='50%'><TD class='" + lineClass + "'");
      this.Append("></TD><TD class='DefHF'></TD></TR>");
      this.Append("<TR style='HEIGHT: 9px'><TD class='" + buttonClass + "' "
        + (!noChildren ? "onclick='wgtgHier(this)'" : "") + "></TD>");
      this.Append("<TD class='" + cornerClass + "'>");
      this.Append("</TD></TR>");
      this.Append("<TR height='100%'>");

      string cellStart = "<TD class='";

      // As in the image branch, the last sibling gets the plain DefHF class here, so the vertical
      // line is dropped below the connector.
      this.Append(cellStart + (isLast ? "DefHF" : lineClass) + "'");
      this.Append("></TD>");
      this.Append("<TD class='DefHF'></TD></TR></TBODY></TABLE>");
    }

    /// <summary>
    /// Writes nothing when StatusBarVisible is false. The cells use the ids tdStatIcon_, tdStat_,
    /// tdStat2_ and tdStat3_ plus the grid name; the progress icon starts hidden.
    /// </summary>
    protected void RenderStatusBar()
    {
      if (!Layout.StatusBarVisible) return;
      this.Append("<div id='dvStatus_" + this.Grid.name + "' style='width:100%;");

      if (this.DisableHtmlEncoding)
      {
        Unit height = this.Grid.Height;
        // Only pixel heights position the bar, absolutely at 20px above the grid's height: Height
        // 300px gives top:280px. Other unit types leave it in normal flow.
        if (height.Type == UnitType.Pixel)
          this.Append("position:absolute; top:" + (int.Parse(height.Value.ToString()) - 20).ToString() + "px;");
      }

      this.Append("'>");
      this.Append("<table cellspacing=0 cellpadding=0 width=100% class='"
        + BuildStyleClass(Layout.StatusBarStyle, "StatusBar") + "' style='");

      // Writes into the style attribute opened above, before border-collapse is added.
      this.WriteFormatRulesIfEmitted(Layout.StatusBarStyle);
      this.Append("border-collapse: collapse;");
      this.Append("'>");
      this.Append("<tr>");
      this.Append("<td noWrap id='tdStatIcon_" + Grid.name + "'><img align='absmiddle' style='visibility: hidden' src='"
        + Layout.ImageSettings.Folder + Layout.ImageSettings.InProgressImage + "'></td>");
      this.Append("<td noWrap width='100%' id='tdStat_" + Grid.name + "'>" + GetLocalizedText("", "CommonText/Ready") + "</td>");
      this.Append("<td noWrap id='tdStat2_" + Grid.name + "'>");
      // The "Loaded" text is written only in DisableHtmlEncoding mode; otherwise this cell starts
      // empty.
      if (DisableHtmlEncoding)
        this.Append(GetLocalizedText("", "CommonText/Loaded"));
      this.Append("</td>");
      this.Append("<td noWrap id='tdStat3_" + Grid.name + "'>");

      // Each button is added on its own condition, all into the tdStat3 cell, and each calls a
      // client function with the grid name.
      if (this.Layout.ShowRefreshButton)
        this.Append("<img style='cursor:hand' onclick=\"wgRefresh('" + Grid.name + "')\"  title='"
          + GetLocalizedText("", "Tooltip/Refresh") + "' align='absmiddle' src='"
          + this.Layout.ImageSettings.Folder + this.Layout.ImageSettings.RefreshImage
          + "'>&nbsp;");
      if (Layout.PagingMode == NorroRa.WebUI.WebGrid.PagingMode.VirtualLoad)
        this.Append("<img style='cursor:hand' onclick=\"wgLoadMore('" + Grid.name + "')\" title='"
          + GetLocalizedText("", "Tooltip/LoadMore") + "' align='absmiddle' src='"
          + this.Layout.ImageSettings.Folder + this.Layout.ImageSettings.MoreDataImage
          + "'>&nbsp;");
      if (Layout.AllowExport == NorroRa.WebUI.WebGrid.Export.Yes)
        this.Append("<img style='cursor:hand' onclick=\"wgExport('" + Grid.name + "')\"  title='"
          + GetLocalizedText("", "Tooltip/ExportText") + "' align='absmiddle' src='"
          + Layout.ImageSettings.Folder + Layout.ImageSettings.ExportImage + "'>&nbsp;");
      // The help button uses the fixed file name syshelp16.gif in the image folder, not an
      // ImageSettings entry.
      if (Layout.alwaysShowHelpButton)
        this.Append("<img style='cursor:hand' align='absmiddle' onclick='wgShowHelp()' title='" + GetLocalizedText("", "Tooltip/Help") + "' src='"
          + this.Layout.imageSettings.Folder + "syshelp16.gif'>");

      this.Append("</tr>");
      this.Append("</table>");
      this.Append("</div>");
    }
    /// <summary>
    /// Opens the main frame div (id dvMF_ plus grid name). It can take focus through tabIndex 0 and
    /// blocks text selection. The div is left open for RenderFrameEnd.
    /// </summary>
    protected void RenderFrameStart()
    {
      this.Append(
        "<div hideFocus onselectstart='return false' onmouseover='wgtom()' tabIndex=0 onfocus='wgFocus(this)' id='dvMF_" + Grid.name + "' class='");
      this.WriteFormattedStyle(this.Layout.FrameStyle, "FrameStyle");
      this.Append("'");
      if (!Grid.Enabled)
        this.Append(" disabled");
      this.Append(" style='");
      // The frame is hidden only when ClientVisible is false and DisableHtmlEncoding is also
      // false.
      if (!(this.Layout.ClientVisible || this.DisableHtmlEncoding))
        this.Append("display:none;");
      // Copies the grid's own style attribute into the frame's inline style, ahead of the format
      // rules and sizes.
      string customStyle = this.Grid.Attributes["style"];
      if (customStyle != "")
        this.Append(this.Grid.Attributes["style"] + ";");
      this.WriteFormatRulesIfEmitted(this.Layout.FrameStyle);
      if (this.Layout.AutoHeight)
      {
        if (this.DisableHtmlEncoding)
          this.Append("height: " + this.Grid.Height.ToString() + ";");
        else
          this.Append("height: expression(wg_getHeight(this));");
      }
      else
        this.Append("height: " + this.Grid.Height.ToString() + ";");
      if (this.Layout.AutoWidth)
      {
        if (this.DisableHtmlEncoding)
          this.Append("width: " + this.Grid.Width.ToString() + ";");
        else
          this.Append("width: expression(wg_getWidth(this));");
      }
      else
        this.Append("width: " + this.Grid.Width.ToString() + ";");
      this.Append("'>");
    }
    protected void RenderFrameEnd()
    {
      this.Append("</div>");
    }
    /// <summary>
    /// Writes the group-by box for a table and then, depth first, for each child table; a null
    /// argument starts at the root table. Setting table to null at the end makes the while loop run
    /// once.
    /// </summary>
    protected void RenderTableTree(NorroRa.WebUI.WebGrid.WebGridTable table)
    {
      if (table == null)
        table = Grid.RootTable;
      while (table != null)
      {
        WriteGroupByBox(table);
        NorroRa.WebUI.WebGrid.WebGridTable current = table;
        if (current.childTables != null && table.childTables.Count > 0)
        {
          foreach (NorroRa.WebUI.WebGrid.WebGridTable child in table.childTables)
          {
            table = child;
            // A child table without a layout is given Grid.LayoutSettings. This changes the table
            // object itself, so later rendering sees the assigned layout.
            if (table.layout == null)
            {
              table.layout = Grid.LayoutSettings;
            }
            RenderTableTree(table);
          }
        }
        table = null;
      }
    }
    protected void RenderGroupByBox()
    {
      NorroRa.WebUI.WebGrid.WebGrid grid = this.Grid;
      // With nested rows the info row is hidden and RenderTableTree writes a group-by box for
      // every table in the tree instead.
      bool hasNestedRows = grid.HasNestedRows(null);

      this.Append("<div id='dvGBB_" + Grid.name + "' class='");
      this.WriteFormattedStyle(this.Layout.GroupByBox.Style, "GroupByBox");
      this.Append("'");
      this.Append(" style='");
      this.WriteFormatRulesIfEmitted(this.Layout.GroupByBox.Style);
      // A hidden box is still written, with display:none, so client script can show it later.
      if (!this.Layout.GroupByBoxVisible)
        this.Append("display: none;");
      this.Append(" width: 100%;");
      // Default padding is added only when the box style sets none.
      if (this.Layout.GroupByBox.Style.Padding.IsEmpty())
        this.Append(" padding: 5px; padding-top:10px; padding-bottom:10px;");

      this.Append("'>");
      this.Append("<table id='tbGBB_" + Grid.name + "' onclick='wghoc(true)' cellspacing=0 cellpadding=0 onmousemove='wgpnlom()'");
      this.Append(" gridId='" + Grid.name + "'");
      this.Append(">");

      this.Append("<tr style='" + (hasNestedRows ? "display: none" : "") + "'>");
      this.Append("<td id='tdGBBInfo_" + Grid.name + "'");
      this.Append(" class='");
      this.WriteFormattedStyle(this.Layout.GroupByBox.LabelStyle, "GroupByBoxLabel");
      this.Append("'");
      this.Append(" style='padding: 2px;");
      this.WriteFormatRulesIfEmitted(this.Layout.GroupByBox.LabelStyle);
      this.Append("'");
      this.Append(">" + GetLocalizedText("", "CommonText/GroupByBoxInfo") + "</td>");
      if (hasNestedRows)
        this.RenderTableTree(null);
      this.Append("</table>");
      this.Append("</div>");
    }
    /// <summary>
    /// Writes nothing unless TableHeaderVisible is set. An empty TableHeaderStyle falls back to the
    /// header cell style, and an empty height defaults to 20px.
    /// </summary>
    internal void RenderTableHeader(NorroRa.WebUI.WebGrid.WebGridTable table)
    {
      if (table.TableHeaderVisible)
      {
        NorroRa.WebUI.WebGrid.WebGridFormatStyle style = table.TableHeaderStyle;
        NorroRa.WebUI.WebGrid.WebGridFormatStyle headerStyle = style;

        if (headerStyle.IsEmpty())
        {
          style = table.HeaderCellStyle.Style;
        }

        Unit height = style.Height;
        if (height == Unit.Empty)
          height = new Unit("20px");
        // A child table's caption sits in a one-row wrapper table. When the parent shows row
        // headers, a 22px spacer cell from RenderSpacing comes first.
        if (!table.IsRootTable)
        {
          this.Append("<table cellspacing=0 cellpadding=0 width=100%><tr>");
          if (table.ParentTable.ResolvedRowHeaders == NorroRa.WebUI.WebGrid.RowHeaders.Yes)
          {
            this.Append("<td noWrap style='width: 22px'>");
            this.RenderSpacing(height, true, false);
          }

          this.Append("<td noWrap width='100%' style='");
          this.Append("height: " + height.ToString() + ";");
          this.Append("'>");
        }
        this.Append("<div class='");
        this.WriteFormattedStyle(style, "TableHeader-" + table.Name);
        this.Append("' style='");
        this.WriteFormatRulesIfEmitted(style);

        this.Append("height: " + height.ToString() + ";");
        this.Append("'>");
        // CaptionImage is a file name relative to the image folder.
        if (table.CaptionImage != "")
          this.Append("<img align='absmiddle' src='" + (this.Layout.ImageSettings.Folder + table.CaptionImage + "'>&nbsp;"));
        this.Append(table.Caption);
        this.Append("</div>");
        if (!table.IsRootTable)
        {
          this.Append("</td>");
          this.Append("</tr></table>");
        }
      }

    }
    /// <summary>
    /// Column order: a parent-indent column for hierarchical child tables (1px, or 22px when the
    /// parent shows row headers), 16px per grouped column, a 22px hierarchy column, the row-header
    /// width, an 18px preview expander, the data columns, and a final 100% filler that takes the
    /// leftover width.
    /// </summary>
    protected void RenderColumnGroup(NorroRa.WebUI.WebGrid.WebGridTable table, NorroRa.WebUI.WebGrid.WebGridColumnCollection columns)
    {
      this.Append("<colgroup>");
      if (this.Layout.Hierarchical && !table.IsRootTable)
      {
        if (table.ParentTable.ResolvedRowHeaders == NorroRa.WebUI.WebGrid.RowHeaders.No)
          this.Append("<col width='1px'>");
        else
          this.Append("<col width='22px'>");
      }
      for (int index = 0; index < table.GroupedColumns.Count; index++)
        this.Append("<col width='16px'>");
      if (this.Layout.Hierarchical)
        this.Append("<col width='22px'>");
      // A table value of Default defers to the layout's RowHeaders; && binds tighter than || here.
      if (table.RowHeaders == NorroRa.WebUI.WebGrid.RowHeaders.Yes
        || table.RowHeaders == NorroRa.WebUI.WebGrid.RowHeaders.Default && this.Layout.RowHeaders == NorroRa.WebUI.WebGrid.RowHeaders.Yes)
      {
        this.Append("<col width='" + this.Layout.RowHeaderWidth.ToString() + "'>");
      }
      if (table.PreviewRowVisible && table.PreviewRowSettings.Expandable)
        this.Append("<col width='18px' />");
      if (table.IsUseColumnSet)
      {
        // Column-set widths are inserted as given, with no checks.
        ArrayList widths = table.GetColumnSetWidths();
        foreach (string columnWidth in widths)
        {
          this.Append("<col width='" + columnWidth + "'>");
        }
      }
      else
      {
        foreach (NorroRa.WebUI.WebGrid.WebGridColumn column in columns)
        {
          if (column.Visible == false) continue;
          // Grouped columns are skipped when hiding is Yes on the table, or Default on the table
          // with Yes on the layout.
          if (column.IsGrouped && (table.HideColumnsWhenGrouped == NorroRa.WebUI.WebGrid.HideColumns.Yes
            || table.HideColumnsWhenGrouped == NorroRa.WebUI.WebGrid.HideColumns.Default
            && Layout.HideColumnsWhenGrouped == NorroRa.WebUI.WebGrid.HideColumns.Yes))
            continue;
          Unit columnWidth = column.Width;
          // An empty width is filled in on the column object itself with the table default, so
          // later renders and code also see that width.
          if (columnWidth.IsEmpty)
            column.Width = table.ColumnWidthDefault;
          this.Append("<col width='" + column.Width.ToString() + "'>");
        }
      }
      this.Append("<col width='100%'></colgroup>");
    }
    /// <summary>
    /// Counts the leading non-data columns, using the same kinds of columns as RenderColumnGroup.
    /// For example, a child table with 2 grouped columns, a hierarchical layout, row headers Yes
    /// and no expandable preview gives 1 + 2 + 1 + 1 = 5.
    /// </summary>
    protected int CountExtraColumns(NorroRa.WebUI.WebGrid.WebGridTable table)
    {
      int count = 0;
      if (!table.IsRootTable)
        count++;
      count += table.GroupedColumns.Count;
      NorroRa.WebUI.WebGrid.LayoutSet layout = this.Layout;
      if (layout.Hierarchical)
        count++;
      if (table.RowHeaders == NorroRa.WebUI.WebGrid.RowHeaders.Yes
        || table.RowHeaders == NorroRa.WebUI.WebGrid.RowHeaders.Default && this.Layout.RowHeaders == NorroRa.WebUI.WebGrid.RowHeaders.Yes)
        count++;
      if (table.PreviewRowVisible && table.PreviewRowSettings.Expandable)
        count++;
      return count;
    }
    /// <summary>
    /// Calls RenderIndentCells with an empty final argument and returns its result.
    /// </summary>
    protected int CountColumnsWithStyle(NorroRa.WebUI.WebGrid.WebGridTable table, string key, NorroRa.WebUI.WebGrid.WebGridFormatStyle style)
    {
      return this.RenderIndentCells(table, key, style, "");
    }
  }
