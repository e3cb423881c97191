/*
 * Handles a grid callback that deletes a row and answers with an XML document written to the page
 * response. HandleDeleteRow reads the table name, position, parent path and key from the request
 * node and picks the matching DataTable. It then locates the grid row and deletes its data row
 * while temporary grouping columns exist, removing those columns afterwards. After a successful
 * delete and OnDeleteRow, it rebinds the table and appends rendered HTML and footer markup;
 * otherwise it reports the error message. LoadDataTable swaps in a named table exported from the
 * grid's data source when one is available.
 */
using System;
using System.Web;
using System.Xml;
using System.Data;
using NorroRa.WebUI.WebGrid;

internal partial class GridCallbackHandler
{

        #region internal function
        internal void HandleDeleteRow(DataView e, XmlNode o)
        {
            // The response starts as an empty root element; each later result element, including
            // status and error, is appended under it.
            string exception = "<norrora.webui.webgrid>";
            exception += "</norrora.webui.webgrid>";
            WebGridTable by = this.Grid.GetTableByName(o.Attributes.GetNamedItem("tblName").Value);
            int num = int.Parse(o.Attributes.GetNamedItem("position").Value);
            string str1 = o.Attributes.GetNamedItem("parentPos").Value;
            // parentPos holds a semicolon-separated path. An empty value marks a row with no
            // parent path, which enables the key search below and skips the HTML table render.
            string[] strArray = str1.Split(new char[1]
      {
        ';'
      });
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(exception);
            XmlElement documentElement = xmlDocument.DocumentElement;
            documentElement.AppendChild(CreateElementWithText(xmlDocument, "action", "DeleteRow"));
            documentElement.AppendChild(CreateElementWithText(xmlDocument, "tblName", by.Name));
            documentElement.AppendChild(CreateElementWithText(xmlDocument, "isRootTable", by.IsRootTable.ToString()));

            DataTable dataTable = null;
            // The view's own table is used when its name already equals the grid table's
            // DataMember; otherwise the table of that name is looked up in the owning data set.
            if (e.Table.TableName == by.DataMember)
            {
                dataTable = e.Table;
            }
            else
            {
                DataSet dataSet = e.Table.DataSet;
                try
                {
                    dataTable = dataSet.Tables[by.DataMember];
                }
                catch
                {
                    // Any failure of the data set lookup falls back to the view's table.
                    dataTable = e.Table;
                }
                // If the data set has no table by that name, the view's own table is used as well.
                if (dataTable == null)
                    dataTable = e.Table;
            }

            string relationNames = "";
            WebGridRow row = null;
            if (!by.IsRootTable)
            {
                // The XPath begins with //, so it finds the first relNames element anywhere in the
                // request document, not only under this node.
                relationNames = o.SelectSingleNode("//relNames").InnerText;
                // Child rows are bound before the row lookup so that position and parent path
                // refer to freshly bound rows; if binding sets abortRequested the method returns
                // without writing any response.
                BindChildTable(dataTable.DefaultView, by, relationNames, "");
                if (this.abortRequested)
                    return;
            }

            string keyValue = this.Grid.DecodeChars(o.Attributes.GetNamedItem("keyValue").Value);
            // The client-side strings "null" and "undefined" are treated as an empty key.
            if (keyValue == "null" || keyValue == "undefined")
                keyValue = "";
            row = ResolveRowByPath(by, num, str1, strArray, keyValue);

            DataRow dataRow = null;
            // With a key field and no parent path, the row found by position is checked against
            // the sent key. When they differ, up to ten rows at and before it are scanned, then up
            // to ten at and after it. For example, with Position 15 the first loop checks 15 down
            // to 6 and the second 15 up to 24, each stopping at the ends of the row list.
            if (by.DataKeyField != "" && str1 == "")
            {
                string local1 = row.KeyValue.ToString();
                if (local1 != keyValue)
                {
                    bool found = false;
                    for (int index = 0; index < 10; ++index)
                    {
                        int position = row.Position - index;
                        if (position < 0)
                            break;
                        if (by.Rows[position].KeyValue.ToString() == keyValue)
                        {
                            row = by.Rows[position];
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        for (int index = 0; index < 10; ++index)
                        {
                            int position = row.Position + index;
                            if (position >= by.Rows.Count)
                                break;
                            if (by.Rows[position].KeyValue.ToString() == keyValue)
                            {
                                row = by.Rows[position];
                                break;
                            }
                        }
                    }
                }
            }

            // The data row is taken only when no key field is set or the keys match, and the grid
            // row is then flagged as changed.
            if (by.DataKeyField == "" || row.KeyValue.ToString() == keyValue)
            {
                dataRow = ((DataRowView)row.DataRow).Row;
                row.DataChanged = true;
            }

            Exception error = null;
            bool grouped = false;
            try
            {
                // Temporary grouping columns are added before Delete. The finally block removes
                // them and clears the view's sort whenever any were added, whether Delete throws
                // or not.
                grouped = AddGroupColumns(dataTable, by);
                dataRow.Delete();
            }
            catch (Exception ex)
            {
                error = ex;
            }
            finally
            {
                if (grouped)
                {
                    RemoveCalculatedColumns(dataTable);
                    e.Sort = "";
                }
            }
            // OnDeleteRow runs only after a successful delete; an exception from either step is
            // reported as an Error status carrying its message.
            if (error == null)
            {
                try
                {
                    this.Grid.OnDeleteRow(row);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            }

            if (error != null)
            {
                documentElement.AppendChild(CreateElementWithText(xmlDocument, "status", "Error"));
                documentElement.AppendChild(CreateElementWithText(xmlDocument, "error", error.Message));
            }
            else
            {
                documentElement.AppendChild(CreateElementWithText(xmlDocument, "status", "Ok"));
                GridRenderer webGridRowInfo = new GridRenderer(this.Grid);
                if (by.IsRootTable)
                {
                    // Root tables are rebound from the table's default view, whose current-rows
                    // filter leaves out the deleted row.
                    BindRootTable(this.Grid, by, dataTable.DefaultView);
                    PrepareRootRows(by);
                }
                else
                {
                    // Semicolons in the sub-table id become underscores before the id is stored on
                    // the table and its active rows.
                    string tableSubId = o.Attributes.GetNamedItem("tblSubId").Value.Replace(";", "_");
                    by.subTableId = tableSubId;
                    // After rebinding, the last entry of the row collection list becomes the
                    // active rows and receives the sub-table id, the relation names and the
                    // ungrouped root as its parent.
                    BindChildTable(dataTable.DefaultView, by, relationNames, "");
                    by.activeRows = by.m_oAlWebGridRowCollection[by.m_oAlWebGridRowCollection.Count - 1] as WebGridRowCollection;
                    by.activeRows.tblSubID = tableSubId;
                    by.activeRows.mvarName = relationNames;
                    by.activeRows.ParentCollection = by.ungroupedRowsRoot;
                }
                // Table HTML is rendered into a CDATA element only for rows with a parent path;
                // the footer is appended in both cases.
                if (str1 != "")
                {
                    webGridRowInfo.RenderGridTable(by, by.Columns, by.activeRows);
                    documentElement.AppendChild(CreateCDataElement(xmlDocument, "htmlTB", webGridRowInfo.Output2));
                }
                AppendFooter(by, webGridRowInfo, xmlDocument);
            }

            // Selected-object scripts are appended on both success and error, before the document
            // is written to the response.
            AppendSelectedObjectScripts(xmlDocument);
            this.Grid.Page.Response.Write(xmlDocument.OuterXml);
        }
        internal DataTable LoadDataTable(DataTable dt, string
          strMemberName)
        {
            DataTable dataTable =
              null;
            // The data source is converted only when it passes IsValidC1DataSource. The exported
            // data set is searched for the named table first, and the converter's storage data set
            // second.
            if (this.Grid.IsValidC1DataSource())
            {
                DataSetConverter converter = new DataSetConverter();
                converter.Source = this.Grid.DataSource;
                object obj = converter.ExportDataSet(false);
                if (obj is DataSet)
                    dataTable = ((DataSet)obj).
                      Tables
                      [strMemberName];
                if (dataTable == null)
                {
                    object storage = converter.GetStorageDataSet();
                    if (storage is DataSet)
                        dataTable = ((DataSet)storage).Tables[strMemberName];
                }
            }
            // When no replacement table is found, the passed table is returned unchanged.
            if (dataTable == null)
                return dt;
            return dataTable;
        }
        #endregion

        #region private function
        // Add Grouped Columns
        private bool AddGroupColumns(DataTable e, WebGridTable table)
        {
            // Adds helper columns for each grouped column that is bound and sortable, and returns
            // true if any were added. An unbound grouped column throws. Alphabetical grouping gets
            // an expression column holding the first character, so "Smith" yields "S" and an empty
            // value yields ''. Month, Day, Year, Hour, Minute, Quarterly and NamedPeriod get a
            // plain column of the source type, plus an extra string column for NamedPeriod. Other
            // intervals add nothing.
            DataColumnCollection columns = e.Columns;
            bool flag = false;
            foreach (WebGridGroup webGridGroup in table.GroupedColumns)
            {
                if (!webGridGroup.column.Bound)
                    throw new Exception("Only Bounded column can be added to GroupedColumns.");
                if (webGridGroup.column.SortOrder == SortOrder.Disabled)
                    continue;
                string dataMember = webGridGroup.column.DataMember;
                GroupInterval asm = webGridGroup.EffectiveGroupInterval;
                if (asm == GroupInterval.Alphabetical)
                {
                    columns.Add(new DataColumn(dataMember + "_ISWGCALC", columns[dataMember].DataType,
                      string.Concat("IIF(LEN([", dataMember, "]) > 0, SUBSTRING([", dataMember, "], 1, 1), '')")));
                    flag = true;
                    continue;
                }
                if (asm != GroupInterval.Month && asm != GroupInterval.Day && asm != GroupInterval.Year &&
                  asm != GroupInterval.Hour && asm != GroupInterval.Minute &&
                  asm != GroupInterval.Quarterly && asm != GroupInterval.NamedPeriod)
                {
                    continue;
                }
                columns.Add(new DataColumn(dataMember + "_ISWGCALC", columns[dataMember].DataType));
                if (asm == GroupInterval.NamedPeriod)
                {
                    columns.Add(new DataColumn(dataMember + "_NP_ISWGCALC", typeof(string)));
                }
                flag = true;
            }
            return flag;
        }
        // Remove Grouped Columns' custom sorting column
        private void RemoveCalculatedColumns(DataTable e)
        {
            // Removes every column whose name contains _ISWGCALC, which also covers the
            // _NP_ISWGCALC columns. The index steps back after each removal because later columns
            // shift down. With A, B_ISWGCALC and B_NP_ISWGCALC, removing index 1 moves the third
            // column to index 1, which is then checked next.
            DataColumnCollection columns = e.Columns;
            int index;
            for (index = 0; index < columns.Count; ++index)
            {
                if (columns[index].ColumnName.IndexOf("_ISWGCALC") >= 0)
                {
                    columns.Remove(columns[index]);
                    --index;
                }
            }
        }
        #endregion
}
