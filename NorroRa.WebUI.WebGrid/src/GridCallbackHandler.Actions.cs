/*
 * Builds the XML replies to the grid's client callbacks and writes each one straight to the page
 * response. Each handler reads attributes such as tblName and action from the request node,
 * resolves the table through Grid.GetTableByName, and loads an empty norrora.webui.webgrid root
 * into a new XmlDocument. It then adds status and action elements, renders markup with a
 * GridRenderer into CDATA elements, and appends the selected-object scripts before writing the
 * document's OuterXml. The renderer gathers output in Output2, so ClearOutput is called between
 * sections that must stay separate. Several handlers pass non-root tables to BuildSubTableXml and
 * write nothing themselves.
 */
using System;
using System.Web;
using System.Xml;
using System.Data;
using NorroRa.WebUI.WebGrid;

internal partial class GridCallbackHandler
{
    #region Callbacks Methods

    /// <summary>
    /// Answers a request to expand a row's child tables. For a non-root table it first binds that
    /// table's data, then renders every child table and sends their HTML, row counts and ids
    /// together in one response.
    /// </summary>
    internal void LoadChildTables(DataView e, XmlNode o)
    {
        // The two pieces form an empty root element, which LoadXml later parses as the document
        // element that every reply element is added to.
        string xml = "<norrora.webui.webgrid>";
        xml += "</norrora.webui.webgrid>";
        WebGridTable table = Grid.GetTableByName(o.Attributes.GetNamedItem("tblName").Value);
        string relNames = DecodeBracketToken(o.SelectSingleNode("relNames").InnerText);
        string uniqueConstraints = o.Attributes.GetNamedItem("uniqueConstraints").Value;
        string parentPos = o.Attributes.GetNamedItem("parentPos").Value;
        string position = o.Attributes.GetNamedItem("position").Value;
        // Combines the parent and row positions into a key: parentPos "0" and position "3" give
        // "0;3", which becomes "0_3" further down.
        string id = parentPos + ";" + position;
        string subIds = "";
        if (!table.IsRootTable)
        {
            string parentRelNames = o.SelectSingleNode("parentRelNames").InnerText;
            DataTable dataTable = null;
            // When the incoming view already holds the table named by DataMember, it is bound
            // directly without a DataSet lookup.
            if (e.Table.TableName == table.DataMember)
                dataTable = e.Table;
            else
            {
                DataSet dataSet = e.Table.DataSet;
                // If the DataSet lookup throws or finds no table, binding falls back to the incoming
                // view's table instead of failing the callback.
                try
                {
                    dataTable = dataSet.Tables[table.DataMember] ?? e.Table;
                }
                catch
                {
                    dataTable = e.Table;
                }
            }
            // isRendering is set only for the duration of the bind. If the bind sets
            // abortRequested, the method returns before any response is written.
            isRendering = true;
            BindChildTable(dataTable.DefaultView, table, parentRelNames, "");
            isRendering = false;
            if (abortRequested)
            {
                return;
            }
        }
        // Semicolons are turned into underscores so the key can be embedded in the
        // underscore-joined child ids below.
        id = id.Replace(";", "_");
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        XmlElement root = doc.DocumentElement;
        // Status is always "Ok" in this reply; an abort returns before this point instead of
        // writing an error status.
        root.AppendChild(CreateElementWithText(doc, "status", "Ok"));
        root.AppendChild(CreateElementWithText(doc, "action", "LoadChild"));
        root.AppendChild(CreateElementWithText(doc, "totalChildTables", table.ChildTables.Count.ToString()));
        string html = "";
        string rowCounts = "";
        Grid.isRenderingCallback = true;
        GridRenderer renderer = new GridRenderer(Grid);
        foreach (WebGridTable childTable in table.ChildTables)
        {
            // One id per child table, each ending in ";": child "Orders" at level 2, position 1,
            // with id "0_3" gives "Orders_2_1_0_3;". Unlike rowCounts, the trailing separator is
            // kept.
            subIds += childTable.Name + "_" + childTable.TableLevel.ToString() + "_"
                  + childTable.position + "_" + id + ";";
            // CountRows gets the same key as the sub id but without the table name, along with the
            // decoded relation names and the parent and row positions.
            int rowCount = childTable.CountRows(childTable.TableLevel.ToString() + "_" + childTable.position + "_" + id,
                  relNames, parentPos, position);
            // An abort raised while counting stops the whole reply, so no partial XML is sent.
            if (abortRequested)
            {
                return;
            }
            rowCounts += rowCount.ToString() + ";";
            // Clearing before each child leaves only that child's markup in Output2, and the HTML
            // of all the children is concatenated in order.
            renderer.ClearOutput();
            renderer.RenderChildTable(childTable, null, relNames);
            html += renderer.Output2;
        }
        if (rowCounts != "")
        {
            // Drops the final separator, so "5;0;12;" becomes "5;0;12". With no child tables the
            // string stays empty.
            rowCounts = rowCounts.Substring(0, rowCounts.Length - 1);
        }
        root.AppendChild(CreateElementWithText(doc, "rowCounts", rowCounts));
        root.AppendChild(CreateCDataElement(doc, "htmlString", html));
        root.AppendChild(CreateElementWithText(doc, "subIDs", subIds));
        AppendSelectedObjectScripts(doc);
        Grid.Page.Response.Write(doc.OuterXml);
    }

    /// <summary>
    /// Always adds a footerString element, even an empty one when column footers are hidden, so the
    /// reply keeps the same shape.
    /// </summary>
    private void AppendFooter(WebGridTable table, GridRenderer renderer, XmlDocument doc)
    {
        renderer.ClearOutput();
        string footer = "";
        if (table.IsColumnFootersVisible)
        {
            renderer.RenderTable(table, table.Columns);
            footer = renderer.Output2;
        }
        doc.DocumentElement.AppendChild(CreateCDataElement(doc, "footerString", footer));
    }

    /// <summary>
    /// Replies to a column filter. Body HTML is rendered only for the root table; for other tables
    /// htmlString is empty, while the footer and scripts are still added.
    /// </summary>
    internal void WriteColumnFilterResponse(DataView e, XmlNode o)
    {
        string xml = "<norrora.webui.webgrid>";
        xml += "</norrora.webui.webgrid>";
        WebGridTable table = Grid.GetTableByName(o.Attributes.GetNamedItem("tblName").Value);
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        XmlElement root = doc.DocumentElement;
        root.AppendChild(CreateElementWithText(doc, "status", "Ok"));
        root.AppendChild(CreateElementWithText(doc, "action", "ColumnFilter"));
        root.AppendChild(CreateElementWithText(doc, "tblName", table.Name));
        root.AppendChild(CreateElementWithText(doc, "isRootTable", table.IsRootTable.ToString()));
        root.AppendChild(CreateElementWithText(doc, "totalRows", Grid.GetVirtualRowCount().ToString()));
        GridRenderer renderer = new GridRenderer(Grid);
        if (table.IsRootTable)
        {
            renderer.RenderGridTable(table, table.Columns, table.Rows);
        }
        string html = renderer.Output2;
        doc.DocumentElement.AppendChild(CreateCDataElement(doc, "htmlString", html));
        AppendFooter(table, renderer, doc);
        AppendSelectedObjectScripts(doc);
        Grid.Page.Response.Write(doc.OuterXml);
    }

    internal void AutoFitColumns(WebGridTable table)
    {
        bool autoFit = Grid.LayoutSettings.AutoFitColumns;
    }

    /// <summary>
    /// Replies to refresh-style actions for the root table with separate column, body and footer
    /// markup; non-root tables are passed to BuildSubTableXml.
    /// </summary>
    internal void WriteRefreshResponse(DataView e, XmlNode o)
    {
        string xml = "<norrora.webui.webgrid>";
        xml += "</norrora.webui.webgrid>";
        WebGridTable table = Grid.GetTableByName(o.Attributes.GetNamedItem("tblName").Value);
        string action = o.Attributes.GetNamedItem("action").Value;
        AutoFitColumns(table);
        if (!table.IsRootTable)
        {
            BuildSubTableXml(e, o, action);
            return;
        }
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        XmlElement root = doc.DocumentElement;
        root.AppendChild(CreateElementWithText(doc, "status", "Ok"));
        root.AppendChild(CreateElementWithText(doc, "action", action));
        root.AppendChild(CreateElementWithText(doc, "tblName", table.Name));
        root.AppendChild(CreateElementWithText(doc, "isRootTable", table.IsRootTable.ToString()));
        root.AppendChild(CreateElementWithText(doc, "totalRows", Grid.GetVirtualRowCount().ToString()));
        GridRenderer renderer = new GridRenderer(Grid);
        string colHtml = "";
        // Column header markup is rebuilt only for Group, Ungroup and ColumnChange, because those
        // can change the columns; other actions send an empty colHtmlString.
        if (action == "Group" || action == "Ungroup" || action == "ColumnChange")
        {
            renderer.RenderTable2(table, table.Columns);
            colHtml = renderer.Output2;
            renderer.ClearOutput();
        }
        renderer.RenderGridTable(table, table.Columns, table.Rows);
        string bodyHtml = renderer.Output2;
        renderer.ClearOutput();
        // The footer is rendered here whether or not column footers are visible, unlike in
        // AppendFooter.
        renderer.RenderTable(table, table.Columns);
        string footHtml = renderer.Output2;
        doc.DocumentElement.AppendChild(CreateCDataElement(doc, "colHtmlString", colHtml));
        doc.DocumentElement.AppendChild(CreateCDataElement(doc, "bodyHtmlString", bodyHtml));
        doc.DocumentElement.AppendChild(CreateCDataElement(doc, "footHtmlString", footHtml));
        AppendSelectedObjectScripts(doc);
        Grid.Page.Response.Write(doc.OuterXml);
    }

    internal void WriteStateResponse(DataView e, XmlNode o)
    {
        string xml = "<norrora.webui.webgrid>";
        xml += "</norrora.webui.webgrid>";
        WebGridTable table = Grid.GetTableByName(o.Attributes.GetNamedItem("tblName").Value);
        string action = o.Attributes.GetNamedItem("action").Value;
        // A missing table falls back to the root table here only; the other handlers use the
        // lookup result as it is.
        if (table == null)
        {
            table = Grid.RootTable;
        }
        if (!table.IsRootTable)
        {
            BuildSubTableXml(e, o, action);
            return;
        }
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        XmlElement root = doc.DocumentElement;
        root.AppendChild(CreateElementWithText(doc, "status", "Ok"));
        root.AppendChild(CreateElementWithText(doc, "action", action));
        root.AppendChild(CreateElementWithText(doc, "tblName", table.Name));
        root.AppendChild(CreateElementWithText(doc, "isRootTable", table.IsRootTable.ToString()));
        root.AppendChild(CreateElementWithText(doc, "totalRows", Grid.GetVirtualRowCount().ToString()));
        GridRenderer renderer = new GridRenderer(Grid);
        string tableState = "";
        string gridHtml = "";
        // Always true at this point, because non-root tables have already returned.
        if (table.IsRootTable)
        {
            renderer.WriteTable(table);
            tableState = renderer.Output2;
            renderer.ClearOutput();
            renderer.RebuildLayout();
            gridHtml = renderer.Output2;
        }
        // Replacing "]]" means the state text can never contain "]]>", which would close the CDATA
        // section early.
        doc.DocumentElement.AppendChild(CreateCDataElement(doc, "tableXmlState", tableState.Replace("]]", "$~CD")));
        doc.DocumentElement.AppendChild(CreateCDataElement(doc, "gridHtmlString", gridHtml));
        AppendSelectedObjectScripts(doc);
        Grid.Page.Response.Write(doc.OuterXml);
    }

    /// <summary>
    /// Only non-root tables produce a reply through BuildSubTableXml; for the root table nothing is
    /// written.
    /// </summary>
    internal void ProcessAction(DataView e, XmlNode o)
    {
        WebGridTable table = Grid.GetTableByName(o.Attributes.GetNamedItem("tblName").Value);
        string action = o.Attributes.GetNamedItem("action").Value;
        if (!table.IsRootTable)
            BuildSubTableXml(e, o, action);
    }

    internal void WriteColumnSortResponse(DataView e, XmlNode o)
    {
        string xml = "<norrora.webui.webgrid>";
        xml += "</norrora.webui.webgrid>";
        WebGridTable table = Grid.GetTableByName(o.Attributes.GetNamedItem("tblName").Value);
        string action = o.Attributes.GetNamedItem("action").Value;
        if (!table.IsRootTable)
        {
            BuildSubTableXml(e, o, action);
            return;
        }
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        XmlElement root = doc.DocumentElement;
        root.AppendChild(CreateElementWithText(doc, "status", "Ok"));
        // The action element is fixed to "ColumnSort" whatever action the request carried.
        root.AppendChild(CreateElementWithText(doc, "action", "ColumnSort"));
        root.AppendChild(CreateElementWithText(doc, "tblName", table.Name));
        root.AppendChild(CreateElementWithText(doc, "isRootTable", table.IsRootTable.ToString()));
        root.AppendChild(CreateElementWithText(doc, "totalRows", Grid.GetVirtualRowCount().ToString()));
        GridRenderer renderer = new GridRenderer(Grid);
        if (table.IsRootTable)
        {
            renderer.RenderGridTable(table, table.Columns, table.Rows);
        }
        string html = renderer.Output2;
        doc.DocumentElement.AppendChild(CreateCDataElement(doc, "htmlString", html));
        AppendSelectedObjectScripts(doc);
        Grid.Page.Response.Write(doc.OuterXml);
    }

    /// <summary>
    /// Appends a block of root rows for paging. int.Parse throws on a missing number or a
    /// non-numeric one.
    /// </summary>
    internal void WriteMoreRowsResponse(DataView e, XmlNode o)
    {
        string xml = "<norrora.webui.webgrid>";
        xml += "</norrora.webui.webgrid>";
        int startRow = int.Parse(o.Attributes.GetNamedItem("startRow").Value),
            count = int.Parse(o.Attributes.GetNamedItem("count").Value),
            endRow = startRow + count;
        // Clamps the range to the view: with startRow 40, count 20 and e.Count 50, endRow is 50
        // and rows 40 to 49 are rendered. If startRow is at or past endRow, no rows are rendered.
        if (endRow > e.Count)
        {
            endRow = e.Count;
        }
        if (Grid.RootTable.SelfReferencingSettings.Enabled)
        {
            // Rows are indexed from RootTable.Rows, so in self-referencing load-on-demand mode the
            // end is also capped at that collection's size.
            if (Grid.LayoutSettings.PagingMode == PagingMode.LoadOnDemand && endRow > Grid.RootTable.Rows.Count)
            {
                endRow = Grid.RootTable.Rows.Count;
            }
        }
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        XmlElement root = doc.DocumentElement;
        root.AppendChild(CreateElementWithText(doc, "status", "Ok"));
        root.AppendChild(CreateElementWithText(doc, "action", "More"));
        root.AppendChild(CreateElementWithText(doc, "tblName", Grid.RootTable.Name));
        root.AppendChild(CreateElementWithText(doc, "endRow", endRow.ToString()));
        root.AppendChild(CreateElementWithText(doc, "totalRows", Grid.GetVirtualRowCount().ToString()));
        WebGridRowCollection rows = Grid.RootTable.Rows;
        GridRenderer renderer = new GridRenderer(Grid);
        // The flag is set before the rows are rendered and is not reset in this method.
        Grid.isRenderingCallback = true;
        for (int index = startRow; index < endRow; index++)
        {
            renderer.RenderRow(rows[index]);
            // A line break after each row keeps the rendered rows on separate lines in htmlString.
            renderer.AppendLine();
        }
        string html = renderer.Output2;
        doc.DocumentElement.AppendChild(CreateCDataElement(doc, "htmlString", html));
        AppendSelectedObjectScripts(doc);
        Grid.Page.Response.Write(doc.OuterXml);
    }

    #endregion
}
