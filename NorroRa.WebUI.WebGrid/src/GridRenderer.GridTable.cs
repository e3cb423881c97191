/*
 * Builds the grid's HTML by appending markup strings for each table and its nested child tables,
 * and writes the CSS rules for grid lines and borders. It also looks up localized UI text. To
 * render a child table, the code finds its row collection from the parent row's relation names or
 * from a given sub ID and stores it as the table's active rows. It then calls RenderTableHeader,
 * RenderTable2, RenderGridTable and RenderTable in that order. RenderGridTable wraps a
 * fixed-layout table in a div, then emits the column group and each row. Text lookup tries
 * configured text items first, then the chosen language XML file, then default.xml.
 */
using System;
using System.Xml;
using System.Drawing;
using NorroRa.WebUI.WebGrid;

    internal partial class GridRenderer : CssStyleWriter
    {
        internal void RenderGridTable(NorroRa.WebUI.WebGrid.WebGridTable t, NorroRa.WebUI.WebGrid.WebGridColumnCollection cols, NorroRa.WebUI.WebGrid.WebGridRowCollection rows)
        {
            // Non-root tables get an id suffix from the row collection's sub ID, so one child
            // table rendered under several parent rows yields distinct element ids. For example,
            // grid "g1", table "Orders" and tblSubID "5" give the div id dvTB_g1_Orders_5; a root
            // table gives dvTB_g1_Orders.
            string subLevel = "";
            if (!t.IsRootTable)
                subLevel = "_" + rows.tblSubID;

            t.CollectUniqueConstraints();
            Append("<div onselectstart='return false' id='dvTB_" + Grid.name + "_" + t.Name + subLevel + "'");
            if (!Grid.Enabled)
                Append(" disabled");
            if (t.IsRootTable)
            {
                Append(" onresize='wgdvTBResize(this)' onscroll='wgTBScroll(this)'");
                Append(" style='");
                Append("width:100%;");
                // With DisableHtmlEncoding set, the root div only hides overflow; the
                // expression-based height, the display:none for a hidden body and the overflow-x
                // rule for auto-fit columns are written only otherwise.
                if (DisableHtmlEncoding)
                    Append("overflow:hidden;");
                else
                {
                    Append("overflow: auto;height:expression(wg_getTBHeight(this));");
                    if (!Grid.RootTableBodyVisible)
                        Append("display: none;");
                    if (Layout.AutoFitColumns)
                        Append("overflow-x: hidden;");
                }
                RenderScrollBarStyle();
                Append("'");
            }
            else
                Append(" style='width: 100%'");
            Append(">");

            // The subId attribute is subLevel without its leading underscore ("_5" becomes "5")
            // and is empty for the root table.
            Append("<table onkeydown='wgpkbevt()' ondblclick='wgtdblclk()' " + (t.IsRootTable ? "onresize='wgTBResize(this)'" : "") + " id='tb_" + Grid.name + "_" + t.Name + subLevel
                + "' subId='" + (subLevel != "" ? subLevel.Substring(1) : "") + "' tblName='" + t.Name + "' gridId='" + Grid.name + "' ");
            if (!t.IsRootTable)
                Append(" tblLevel='" + t.TableLevel + "' ");
            Append("border=0 cellspacing=" + Layout.CellSpacingDefault + " cellpadding=" + Layout.CellPaddingDefault + " style='table-layout:fixed; width:100%; cursor: default'>");

            // Null arguments fall back to the table's own columns and rows; the child-table paths
            // in this class always pass both explicitly.
            if (cols == null)
                cols = t.Columns;
            if (rows == null)
                rows = t.Rows;

            RenderColumnGroup(t, cols);

            foreach (NorroRa.WebUI.WebGrid.WebGridRow r in rows)
                RenderRow(r);

            Append("</table>");
            Append("</div>");
        }

        internal void RenderChildTables(NorroRa.WebUI.WebGrid.WebGridRow tr)
        {
            // A null defSubID is passed, so each child table's collection is chosen by this row's
            // relation names.
            foreach (NorroRa.WebUI.WebGrid.WebGridTable tc in tr.Table.ChildTables)
                RenderChildTable(tc, tr, null);
        }

        /// <summary>
        /// Resolves the collection the same way as RenderChildTable. With tableOnly it emits just
        /// RenderGridTable; otherwise it emits the full header/table sequence. Unlike
        /// RenderChildTable, it adds no wrapper div, no spacer and no ExpandedChildTables entry.
        /// </summary>
        internal void RenderTableContent(NorroRa.WebUI.WebGrid.WebGridTable t, NorroRa.WebUI.WebGrid.WebGridRow tr, string defSubID, bool tableOnly)
        {
            if (t.IsRootTable)
                return;

            NorroRa.WebUI.WebGrid.WebGridRowCollection ca = null;
            // A parent row takes priority: its relation names select the collection, and defSubID
            // is used only when no row is given. If no collection matches, nothing is written.
            if (tr != null)
                ca = t.FindRowCollection(Grid.callbackHandler.GetRelationNames(tr.Table, tr));
            else
                ca = t.FindRowCollection(defSubID);

            if (ca == null)
                return;

            // Assigned before any rendering call, so activeRows already refers to the resolved
            // collection while the header and table methods run.
            t.activeRows = ca;

            if (tableOnly)
            {
                RenderGridTable(t, t.Columns, ca);
                return;
            }

            RenderTableHeader(t);
            RenderTable2(t, t.Columns);
            RenderGridTable(t, t.Columns, ca);
            RenderTable(t, t.Columns);
        }

        internal void RenderChildTable(NorroRa.WebUI.WebGrid.WebGridTable t, NorroRa.WebUI.WebGrid.WebGridRow tr, string defSubID)
        {
            if (t.IsRootTable)
                return;

            NorroRa.WebUI.WebGrid.WebGridRowCollection ca = null;
            if (tr != null)
                ca = t.FindRowCollection(Grid.callbackHandler.GetRelationNames(tr.Table, tr));
            else
                ca = t.FindRowCollection(defSubID);

            if (ca == null)
                return;

            t.activeRows = ca;

            Append("<div style='width: 100%; overflow: hidden' subId='" + (ca.tblSubID != "" ? ca.tblSubID : "") + "' tblName='" + t.Name + "' gridId='" + Grid.name + "'>");
            RenderTableHeader(t);
            RenderTable2(t, t.Columns);
            RenderGridTable(t, t.Columns, ca);
            RenderTable(t, t.Columns);
            Append("</div>");

            // The spacer goes only between sibling child tables. With three child tables,
            // positions 0 and 1 get a spacer and position 2, the last index, does not.
            if (t.position != t.ParentTable.ChildTables.Count - 1)
            {
                Append("<div style='width: 22px; height:" + Layout.ChildTableSpacing.ToString() + "px'>");
                RenderTreeSpacer(new System.Web.UI.WebControls.Unit(Layout.ChildTableSpacing.ToString() + "px"));
                Append("</div>");
            }

            // ConnectionSettings is used as a record of the expanded child table. ConnectionString
            // holds the table name and ProviderName the sub ID, so CommandText becomes e.g.
            // "Orders_5". Filter holds the parent table name, and the other fields hold the
            // collection's name, sort key and page index.
            ConnectionSettings settings = new ConnectionSettings();
            settings.ConnectionString = t.Name;
            settings.ProviderName = ca.tblSubID;
            settings.TableName = ca.mvarName;
            settings.SourceName = ca.SortKey;
            settings.SourceType = ca.ClonedChildWebGridRowCollection_PageIndex;
            settings.CommandText = settings.ConnectionString + "_" + settings.ProviderName;
            settings.Filter = t.ParentTable.Name;
            Grid.ExpandedChildTables.Add(settings);
        }

        protected string GetLanguageFileText(NorroRa.WebUI.WebGrid.LanguageMode mode, string txt)
        {
            //參數設定
            string configPath = "";

            // In this mode no file is read and the text after the first "/" is returned.
            // "Texts/Ok" gives "Ok"; with no slash, IndexOf returns -1, so the whole string comes
            // back.
            if (DisableHtmlEncoding)
                return txt.Substring(txt.IndexOf("/") + 1);

            configPath = Grid.Page.Server.MapPath(Layout.TextSettings.LocalizationFolder);
            // The file name depends on the mode: default.xml, wglang_<culture name>.xml or
            // wglang_<UseLanguage>.xml. Any other mode leaves the folder path itself as the path
            // to load.
            switch (mode)
            {
                case LanguageMode.Default:
                    configPath = configPath + "\\default.xml";
                    break;
                case LanguageMode.UseCulture:
                    configPath = configPath + "\\wglang_" + Grid.LayoutSettings.GetWebGridCulture().Name + ".xml";
                    break;
                case LanguageMode.UseCustom:
                    configPath = configPath + "\\wglang_" + Layout.TextSettings.UseLanguage + ".xml";
                    break;
            }

            try
            {
                XmlDocument XmlDOM = new XmlDocument();
                // With a null resolver, Load does not fetch external entities or DTDs referenced
                // by the file.
                XmlDOM.XmlResolver = null;
                XmlDOM.Load(configPath);

                XmlElement rootNode = XmlDOM.DocumentElement;
                XmlNode root = null;
                // txt is evaluated as an XPath relative to the document element. An invalid
                // expression is swallowed and leaves root null, so the method returns "". A
                // missing or unparsable file also returns "" through the outer catch.
                try
                {
                    root = rootNode.SelectSingleNode(txt);

                }
                catch
                {
                }
                if (root != null)
                    return root.InnerText;
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// A non-empty str is returned unchanged. Otherwise the code tries a matching text item
        /// override, then the file for the configured language. If that yields "" and the language
        /// isn't Default, it falls back to default.xml. The result can still be "".
        /// </summary>
        protected string GetLocalizedText(string str, string txt)
        {
            string tmps = "";
            if (str == "")
            {
                WebGridTextItem tmpr = Layout.TextSettings.TextItems.GetByTextItem(txt);
                if (tmpr != null)
                    return tmpr.TextValue;

                tmps = GetLanguageFileText(Layout.TextSettings.Language, txt);
                if (tmps == "")
                {
                    TextSettings ts = Layout.TextSettings;
                    if (ts.Language != LanguageMode.Default)
                        tmps = GetLanguageFileText(LanguageMode.Default, txt);
                }
            }
            else
                tmps = str;
            return tmps;
        }

        /// <summary>
        /// Returns true only when the table sets no grid line options of its own: GridLines is
        /// Default, the colour is unset, and the style is NotSet or None. RenderBorderStyles writes
        /// the table's Brd- rule only when this returns false.
        /// </summary>
        protected bool HasGridLines(NorroRa.WebUI.WebGrid.WebGridTable t)
        {
            NorroRa.WebUI.WebGrid.GridLines tmpgll = t.GridLines;
            System.Drawing.Color tmpglineclr = t.GridLineColor;
            System.Web.UI.WebControls.BorderStyle tmpstyle = t.GridLineStyle;
            if (tmpgll != NorroRa.WebUI.WebGrid.GridLines.Default)
                return false;
            // Both Color.Empty and a colour whose ARGB value is 0 count as unset here.
            if (tmpglineclr != System.Drawing.Color.Empty && tmpglineclr.ToArgb() != 0)
                return false;
            if (tmpstyle == System.Web.UI.WebControls.BorderStyle.NotSet || tmpstyle == System.Web.UI.WebControls.BorderStyle.None)
                return true;

            return false;
        }

        protected void RenderGridLineStyles()
        {
            NorroRa.WebUI.WebGrid.GridLines tmpgll = Layout.GridLines;
            System.Drawing.Color tmpglineclr = Layout.GridLineColor;
            System.Web.UI.WebControls.BorderStyle tmpstyle = Layout.GridLineStyle;
            string css = "";

            // Both writes a full border but zeroes the left and top widths, so neighbouring cells
            // draw a single shared line. Horizontal writes only the bottom border and Vertical
            // only the right. Any other setting leaves css empty, and that empty rule is still
            // written under "Brd".
            if (tmpgll == NorroRa.WebUI.WebGrid.GridLines.Both)
                css = "border: #" + tohex(tmpglineclr.ToArgb()) + " 1px " + ToCssBorderStyle(tmpstyle) + "; border-left-width: 0px; border-top-width:0px; ";
            else if (tmpgll == NorroRa.WebUI.WebGrid.GridLines.Horizontal)
                css = "border-bottom: #" + tohex(tmpglineclr.ToArgb()) + " 1px " + ToCssBorderStyle(tmpstyle);
            else if (tmpgll == NorroRa.WebUI.WebGrid.GridLines.Vertical)
                css = "border-right: #" + tohex(tmpglineclr.ToArgb()) + " 1px " + ToCssBorderStyle(tmpstyle);

            WriteRawCssRule(css, "Brd");
        }

        protected void RenderBorderStyles(NorroRa.WebUI.WebGrid.WebGridTable tabl)
        {
            // A null table means the root. The method recurses into child tables, and each child
            // with no layout of its own inherits its parent's before being rendered.
            if (tabl == null)
                tabl = Grid.RootTable;

            string gridLineCss = tabl.BuildGridLineCss();
            if (!HasGridLines(tabl))
                WriteRawCssRule(gridLineCss, "Brd-" + tabl.Name);
            if (tabl.ColumnSetSettings.GridLines != NorroRa.WebUI.WebGrid.GridLines.None)
            {
                string gridBrd = tabl.BuildColumnSetGridLineCss();
                WriteRawCssRule(gridBrd, "CSBrd-" + tabl.Name);
            }
            string bgClrSt = tabl.GetTableBorderCss();
            if (bgClrSt != "")
                WriteRawCssRule(bgClrSt, "CSBrdM-" + tabl.Name);
            string csTbStyleKey = tabl.GetColumnSetBorderCss();
            if (csTbStyleKey != "")
                WriteRawCssRule(csTbStyleKey, "CsBrdM2-" + tabl.Name);

            // Checks the childTables field so a table without child tables stops here before the
            // ChildTables property is read.
            if (tabl.childTables == null)
                return;

            foreach (NorroRa.WebUI.WebGrid.WebGridTable t in tabl.ChildTables)
            {
                if (t.layout == null)
                    t.layout = tabl.layout;
                RenderBorderStyles(t);
            }
        }

        /// <summary>
        /// A group total row follows only the last row of a group, meaning a row with a parentRow
        /// at position Count - 1 of its parent collection. In a group of 4 rows, the total follows
        /// the row at position 3. Rows without a parentRow never produce a total, whatever
        /// ParentCnt becomes.
        /// </summary>
        internal void RenderGroupTotal(NorroRa.WebUI.WebGrid.WebGridRow tr)
        {
            NorroRa.WebUI.WebGrid.WebGridTable tb = tr.table;
            if (!tb.GroupTotalVisible)
                return;

            int ParentCnt = 0;
            if (tr.parentRow != null)
                ParentCnt = tr.parentCollectionRef.Count;
            else if (tb.ungroupedRowsRoot != null)
                ParentCnt = tb.ungroupedRowsRoot.Count;
            else
                ParentCnt = tr.ParentCollection.Count;

            if (tr.positionValue == ParentCnt - 1 && tr.parentRow != null)
                RenderGroupTotalRow(tr);
        }

        /// <summary>
        /// Walks group headers depth-first and appends only Record rows to rstRows, in display
        /// order. Group headers themselves and rows of any other type are left out.
        /// </summary>
        protected void FlattenRows(NorroRa.WebUI.WebGrid.WebGridRowCollection src, NorroRa.WebUI.WebGrid.WebGridRowCollection rstRows)
        {
            foreach (NorroRa.WebUI.WebGrid.WebGridRow tr in src)
            {
                if (tr.Type == NorroRa.WebUI.WebGrid.RowType.GroupHeader)
                {
                    FlattenRows(tr.childRows, rstRows);
                    continue;
                }
                if (tr.rowType == NorroRa.WebUI.WebGrid.RowType.Record)
                    rstRows.Add(tr);
            }

        }

        /// <summary>
        /// All spacer overloads pass s as false. RenderSpacer renders horizontally and
        /// RenderFixedSpacer vertically, each routed through RenderSpacing to RenderHierarchyCell
        /// with or without a row.
        /// </summary>
        protected void RenderSpacer(System.Web.UI.WebControls.Unit newWdt, NorroRa.WebUI.WebGrid.WebGridRow tr)
        {
            this.RenderSpacing(newWdt, false, false, tr);
        }

        protected void RenderFixedSpacer(System.Web.UI.WebControls.Unit newHgt, NorroRa.WebUI.WebGrid.WebGridRow tr)
        {
            this.RenderSpacing(newHgt, false, true, tr);
        }

        protected void RenderSpacer(System.Web.UI.WebControls.Unit newWdt)
        {
            this.RenderSpacing(newWdt, false, false);
        }

        protected void RenderFixedSpacer(System.Web.UI.WebControls.Unit newHgt)
        {
            this.RenderSpacing(newHgt, false, true);
        }

        /// <summary>
        /// Emits a one-row, two-cell table. The first cell's class is DefII when tree lines are on
        /// and DefIIN otherwise. The image path, 14px and 5px widths and other inline styles are
        /// written only when DisableHtmlEncoding is set.
        /// </summary>
        internal void RenderTreeSpacer(System.Web.UI.WebControls.Unit height)
        {
            string imageFolder = Layout.ImageSettings.Folder;
            string imagePath = imageFolder + "I.gif";
            if (!Layout.TreeLines)
                imagePath = imageFolder + "wg_Blank.gif";

            Append("<TABLE class='DefITB' style='" + (DisableHtmlEncoding ? "TABLE-LAYOUT: fixed; WIDTH: 100%;" : "") + " HEIGHT: " + "100%" + "; ' ");
            Append("cellSpacing=0 cellPadding=0  border=0><TBODY><TR height='100%'><TD class='DefII" + (Layout.TreeLines ? "" : "N") + "'");
            if (DisableHtmlEncoding)
                Append(" style='FONT-SIZE: 5px; BACKGROUND-IMAGE: url(" + imagePath + " ); WIDTH: 14px; HEIGHT: 100%; BACKGROUND-REPEAT: repeat-y'");
            Append("></TD><TD class='DefIA'" + (DisableHtmlEncoding ? " style='FONT-SIZE: 5px; WIDTH: 5px'" : "") + "></TD></TR>");
            Append("</TBODY></TABLE>");
        }

        /// <summary>
        /// Without a row, RenderHierarchyCell receives null for it.
        /// </summary>
        protected void RenderSpacing(System.Web.UI.WebControls.Unit size, bool s, bool vertical)
        {
            RenderHierarchyCell(size, s, vertical, null);
        }

        protected void RenderSpacing(System.Web.UI.WebControls.Unit size, bool s, bool vertical, NorroRa.WebUI.WebGrid.WebGridRow tr)
        {
            RenderHierarchyCell(size, s, vertical, tr);
        }
    }
