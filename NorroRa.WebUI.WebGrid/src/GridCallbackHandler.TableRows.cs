/*
 * Adds a row sent by the client to the grid's data source, then writes an XML reply into the page
 * response. RenderTableRows parses the client XML, builds a DataRow and a matching WebGridRow cell
 * by cell, adds the row and raises the grid's add event. It then rebinds the table and renders the
 * new row or the whole table body into the reply. FindRowByKeyPath, FindRowByKey and
 * ResolveRowByPath locate a WebGridRow by key or by position path. ClearTable empties a table
 * before RenderTableRows rebinds a child table.
 */
using System;
using System.Data;
using System.Xml;
using NorroRa.WebUI.WebGrid;

internal partial class GridCallbackHandler
{
		#region internal void RenderTableRows(System.Data.DataView dv, System.Xml.XmlNode refRowNode)
		/// <summary>
		/// Internal method for adding a new row from the client data to the datasource and writing the reply
		/// </summary>
		/// <param name="dv">The source data</param>
		/// <param name="refRowNode">The client rowdata</param>
		internal void RenderTableRows(System.Data.DataView dv, System.Xml.XmlNode refRowNode)
		{			
			#region Creating result string
			// The reply is a root element with no content; later steps append the status, table
			// data and rendered HTML to it as child elements.
			string result = "<norrora.webui.webgrid>";
			result += "</norrora.webui.webgrid>";
			#endregion

			#region Creating result objects

			WebGridTable t;
			t = Grid.GetTableByName(refRowNode.Attributes.GetNamedItem("tblName").Value);			
			
			System.Xml.XmlDocument resultingXml = new XmlDocument ();
			resultingXml.LoadXml(result); 


			System.Xml.XmlDocument controlDataXml = new XmlDocument ();
			// The newRowData node holds a whole XML document as text, so it is parsed into its own
			// document; the leading // searches the entire request document, not only refRowNode.
			controlDataXml.LoadXml(refRowNode.SelectSingleNode("//newRowData").InnerText);

			System.Xml.XmlElement resultRoot =controlDataXml.DocumentElement;
			System.Xml.XmlElement resultingXmlRoot = resultingXml.DocumentElement;
			resultingXmlRoot.AppendChild(CreateElementWithText(resultingXml,"action","AddRow"));
			resultingXmlRoot.AppendChild(CreateElementWithText(resultingXml,"tblName",t.Name));
			resultingXmlRoot.AppendChild(CreateElementWithText(resultingXml,"isRootTable",t.IsRootTable.ToString()));

			System.Data.DataTable addToTable =null;
			// The view's own table is used when it matches the grid table's DataMember; otherwise
			// the table is looked up in the DataSet, falling back to the view's table if the
			// lookup throws or finds none.
			if (dv.Table.TableName == t.DataMember)
			{
				addToTable = dv.Table;
			}
			else
			{
				try
				{
					addToTable = dv.Table.DataSet.Tables[t.DataMember] ?? dv.Table;
				}
				catch
				{
					addToTable = dv.Table;
				}
			} 

			// NewRow gives a detached row that already holds column defaults and the next
			// auto-increment values, so cells that are never set keep those values.
			System.Data.DataRow drAdd= addToTable.NewRow();
			WebGridRow R = new WebGridRow();
			R.gridValue = this.Grid; 
			R.table = t;
			
			R.dataChangedFlag = true;
			
			foreach(WebGridColumn C in t.Columns)
			{
				bool valueSet = false;
				WebGridCell cell = new WebGridCell();
				cell.ColumnData = C;
				cell.Name = cell.Column.Name;
				cell.Row = R;				
				// Null when the client sent no cell for this column; the column defaults are used
				// instead.
				System.Xml.XmlNode cN = resultRoot.SelectSingleNode("cell[@colName='"+C.Name+"']");					
				if(C.Bound && C.DataMember != "")
				{
					System.Data.DataColumn pkC = null;
					pkC = addToTable.Columns[cell.Column.DataMember];
					// An auto-increment unique key ignores any client value; the cell takes the
					// value NewRow generated, is marked changed and skips all later steps for this
					// column.
					if(pkC != null && pkC.Unique && pkC.AutoIncrement)
					{
						cell.ValueData = drAdd[cell.Column.DataMember];					
						cell.TextData = cell.ValueData.ToString();
						cell.DataChanged = true;					
						R.Cells.Add(cell);					
						continue;
					}
				}

				if(cN != null)
				{
					cell.TextData = Grid.DecodeChars(cN.SelectSingleNode("text").InnerText);
					cell.ValueData = Grid.DecodeChars(cN.SelectSingleNode("value").InnerText);
					bool hasChanged;
					// Only the exact string "true" counts as modified; any other value leaves the
					// cell unchanged.
					hasChanged = cN.Attributes.GetNamedItem("modified").Value == "true";
					cell.DataChanged = hasChanged;
					valueSet = true;
				}
				else
				{
					// When only one default is set, it fills both text and value; e.g. DefaultText
					// "N/A" with an empty DefaultValue gives text "N/A" and value "N/A".
					if(C.DefaultText != "")
					{
						cell.TextData = C.DefaultText;
						valueSet = true;
						if(C.DefaultValue == "")
						{
							cell.ValueData = C.DefaultText;
						}
					}
					if(C.DefaultValue != "")
					{
						cell.ValueData = C.DefaultValue;
						valueSet = true;
						if(C.DefaultText == "")
						{
							cell.TextData = C.DefaultValue;
						}
					}
				}
				if(cell.ValueData == (object)"" || cell.ValueData == null)
				{
					if(cell.ColumnData.defaultValue != "")
					{
						cell.ValueData = cell.ColumnData.defaultValue;
					}
				}
				// The DataRow is written only when the client or a default supplied a value; a
				// conversion that throws leaves the column at its NewRow value.
				if(valueSet && cell.Column.Bound && cell.Column.DataMember != "")
				{
					try
					{
						drAdd[cell.Column.DataMember] = this.ConvertCellValue(cell);
					}
					catch
					{
					}
				}
				R.Cells.Add(cell);
			}

			string relNames = "";
			// A child row must carry its parent's key: relNames is an XML document of parent
			// column values, and each relation child column is filled from the parent column of
			// the same index.
			if(!t.IsRootTable)
			{
				relNames = refRowNode.SelectSingleNode("//relNames").InnerText;
				System.Xml.XmlDocument relXml = new XmlDocument ();
				relXml.LoadXml(relNames);
				System.Data.DataRelation rel = FindDataRelation(dv, t.ParentTable.DataMember, t.DataMember);
				if(rel != null)
				{
					for(int n=0;n<rel.ChildColumns.Length;n++)
					{
						System.Data.DataColumn childColumn = rel.ChildColumns[n];
						System.Data.DataColumn parentColumn = rel.ParentColumns[n];
						string childName = childColumn.ColumnName;
						drAdd[childName] = Grid.DecodeChars(relXml.SelectSingleNode("//DataColumn[@name='"+parentColumn.ColumnName+"']").InnerText);
					}
				}
			}
			// Attached before the row is added, so the add event and the later rendering see the
			// DataRow.
			R.DataRow = drAdd;

			bool addError=false;
			Exception ableReason = null;

			bool recurseAdd = false;
			// An IndexOutOfRangeException causes one more attempt to add the row; any other
			// failure, or a second failure, is recorded and reported as an error in the reply.
			try
			{
				addToTable.Rows.Add(drAdd);
			}
			catch(System.Exception E1)
			{
				if(E1 is  System.IndexOutOfRangeException)
				{

					try
					{
						addToTable.Rows.Add(drAdd);									
					}
					catch(Exception E)
					{
						addError = true;
						ableReason = E;
					}
				}			
				else
				{
					addError = true;
					ableReason = E1;
				}
			}

			if(!addError)
			{
				try
				{
				// AddGroupColumns reports whether calculated columns must be removed again after
				// OnAddRow has run; an exception in either step is reported as an add error.
				bool refresh = this.AddGroupColumns(addToTable,t);
				recurseAdd = Grid.OnAddRow(R);				
				if(refresh)
					this.RemoveCalculatedColumns(addToTable);
				}
				catch(Exception E)
				{
					addError = true;
					ableReason = E;
				}
			}
			// Read after OnAddRow, so it is whatever DataRow R holds at this point.
			DataRow dr = (DataRow)R.DataRow;
			#endregion

			#region Creating reply

			XmlElement resultingRow = resultingXml.DocumentElement;
			if(addError)
			{
				resultingRow.AppendChild(CreateElementWithText(resultingXml,"status","Error"));
				// The exception message goes to the client as is; no row is rendered on error.
				resultingRow.AppendChild(CreateElementWithText(resultingXml,"error",ableReason.Message));
			}
			else
			{
				resultingRow.AppendChild(CreateElementWithText(resultingXml,"status","Ok"));
				// The render section below picks the row to send from t.currentRow.
				t.currentRow = R;
				if(t.IsRootTable)
				{
					// A root table is rebound from the whole table's DefaultView, so the new row
					// takes its place in the current sort and grouping.
					this.BindRootTable(this.Grid, t, addToTable.DefaultView);
					this.PrepareRootTable(t);
				}
				else
				{
					string subId;
					subId = refRowNode.Attributes.GetNamedItem("tblSubId").Value;
					// Semicolons in the sub-table id become underscores, e.g. "3;1" becomes "3_1".
					subId = subId.Replace(";","_");
					t.subTableId = subId;
					// Existing rows and row collections are dropped so that only the freshly bound
					// child rows remain.
					ClearTable(t);
					BindChildTable(addToTable.DefaultView, t, relNames, "");
					// When binding requests an abort, the method returns without writing any
					// reply.
					if(abortRequested)
					{
						return;
					}

					#region Table ordering
					// Requires BindChildTable to have added at least one collection; the last one
					// added becomes the active rows, tagged with the sub-table id and relation
					// data.
					t.activeRows = t.m_oAlWebGridRowCollection[t.m_oAlWebGridRowCollection.Count - 1] as WebGridRowCollection;
					t.activeRows.tblSubID = subId;
					t.activeRows.mvarName = relNames;

					WebGridRowCollection wc = t.activeRows;
					WebGridTable tC = t;


					wc.ParentCollection = tC.ungroupedRowsRoot;
					#endregion
				}

				if(recurseAdd)
				{
					// When the add event returns true, the row's changes are accepted, so it
					// leaves the Added state.
					dr.AcceptChanges();
				}

				#region Render the new row, if we have one
				if(t.currentRow != null)
				{
					WebGridRow newRow = t.currentRow;
					resultingRow.AppendChild(CreateElementWithText(resultingXml,"grouplevel",newRow.GetGroupRowLevel()));
					resultingRow.AppendChild(CreateElementWithText(resultingXml,"position",newRow.Position.ToString()));
					GridRenderer renderer = new GridRenderer(Grid);
					// An empty group level means the row is not grouped, and it is sent alone as
					// htmlRow, but only if its DataChanged flag is false; a grouped row is sent
					// with the whole table body as htmlTB, group headers included.
					if(newRow.GetGroupRowLevel() == "")
					{
						Grid.isRenderingCallback = true;
						if(!newRow.DataChanged)
						{
							renderer.RenderRow(newRow);
							resultingRow.AppendChild(CreateCDataElement(resultingXml,"htmlRow",renderer.Output2));
						}
					}
					else
					{
						renderer.RenderGridTable(t,t.Columns,t.activeRows);
						resultingRow.AppendChild(CreateCDataElement(resultingXml,"htmlTB",renderer.Output2));
					}
					// The output is cleared before the footer is rendered, so the footer markup
					// does not repeat the row HTML.
					renderer.ClearOutput();
					AppendFooter(t,renderer,resultingXml);
				}	
				#endregion
			}
			#endregion

			// Runs after both success and error, so the selected-object scripts are always part of
			// the reply.
			this.AppendSelectedObjectScripts(resultingXml);

			this.Grid.Page.Response.Write(resultingXml.OuterXml);
		}
		#endregion

		#region private WebGridRow FindRowByKeyPath(WebGridTable t, WebGridRow parentWebGridRow, object PkVal, WebGridRowCollection co)
		
		/// <summary>
		/// Recursive method for searching through the grid tables for a row
		/// </summary>
		/// <param name="t">The webgridtable</param>
		/// <param name="parentWebGridRow">The current parent webgridRow</param>
		/// <param name="PkVal">The PK to find</param>
		/// <param name="co">The WebGridRowCollection</param>
		/// <returns>A WebGridRow</returns>
		private WebGridRow FindRowByKeyPath(WebGridTable t, WebGridRow parentWebGridRow, object PkVal, WebGridRowCollection co)
		{
			// useKeyList is set only when a parent row is passed; in the recursive calls, which
			// pass null, rows are compared by their KeyValue strings.
			bool useKeyList = false;
			bool isPromotedRow = false;
			string stKey = "";
			if(parentWebGridRow != null)
			{
				// A composite key with no DataKeyField compares whole key lists. Otherwise the
				// start row is returned at once when there is no key field, when it has no key, or
				// when its key text matches.
				if(t.m_bIsCompositeKey && t.DataKeyField == "")
				{
					if(this.Grid.IsKeyValuesEqual(parentWebGridRow.keyValueList,(System.Collections.ArrayList)PkVal))
					{
						return parentWebGridRow;
					}
					useKeyList = true;
				}
				else
				{
					if(t.DataKeyField == "")
						return parentWebGridRow;
					if(parentWebGridRow.KeyValue == null)
						return parentWebGridRow;
					if(parentWebGridRow.KeyValue.ToString() == PkVal.ToString())
						return parentWebGridRow;
				}
			}
			WebGridRowCollection collectionToSearch = t.Rows;
			if(co != null)
			{
				collectionToSearch = co;
			}

			// Depth-first search: an item row is checked itself and then its self-referencing
			// children, while a group header is searched through its Children. The first match is
			// returned.
			for(int i=0;i<collectionToSearch.Count;i++)
			{
				isPromotedRow = false;
				if(collectionToSearch[i].Type == RowType.Item)
				{
					if(useKeyList)
					{
						if(this.Grid.IsKeyValuesEqual(collectionToSearch[i].keyValueList,(System.Collections.ArrayList)PkVal))
						{
							isPromotedRow = true;
						}
					}
					else
					{
						stKey = collectionToSearch[i].KeyValue.ToString();
						if(stKey==PkVal.ToString())
						{
							isPromotedRow = true;
						}
					}
					if(isPromotedRow)
					{
						parentWebGridRow = collectionToSearch[i];
						return parentWebGridRow;
					}
					if(collectionToSearch[i].selfRefChildRows != null)
					{
						WebGridRow foundRow =  FindRowByKeyPath(t,null,PkVal,collectionToSearch[i].SelfRefChildren);
						if(foundRow!=null)
							return foundRow;
					}	
				}
				else if(collectionToSearch[i].Type == RowType.GroupHeader)
				{

					parentWebGridRow =  FindRowByKeyPath(t,null,PkVal,collectionToSearch[i].Children);
					if(parentWebGridRow!=null)
						return parentWebGridRow;

				}
			}
			// In a recursive call this is null, which means not found; at the top level it is the
			// passed start row, returned as the fallback.
			return parentWebGridRow;

		}
		#endregion


		#region private WebGridRow FindRowByKey(WebGridTable t, WebGridRow parentWebGridRow, object PkVal)
		/// <summary>
		/// Searches the rows around a given row for the row with the given key
		/// </summary>
		/// <param name="t">The WebGridTable that is to be searched</param>
		/// <param name="parentWebGridRow">The row to start the search from</param>
		/// <param name="PkVal">The primary key value to search by</param>
		/// <returns>The found row, or the start row</returns>
		private WebGridRow FindRowByKey(WebGridTable t, WebGridRow parentWebGridRow, object PkVal)
		{
			bool useKeyList = false;
			if(t.m_bIsCompositeKey && t.DataKeyField == "")
			{
				if(this.Grid.IsKeyValuesEqual(parentWebGridRow.keyValueList,(System.Collections.ArrayList)PkVal))
				{
					return parentWebGridRow;
				}
				useKeyList = true;
			}
			else
			{
				if(t.DataKeyField == "")
					return parentWebGridRow;
				if(parentWebGridRow.KeyValue == null)
					return parentWebGridRow;
				if(parentWebGridRow.KeyValue.ToString() == PkVal.ToString())
					return parentWebGridRow;
			}

			//Store found in row here, if found exit search
			bool isPromotedRow = false;
			// Self-referencing tables are never searched by position; the start row is returned
			// unchanged.
			if(t.SelfReferencingSettings.Enabled)
			{
				return parentWebGridRow;
			}
			// Matches are searched only among the start row's siblings, in windows of up to ten
			// rows on each side of its Position.
			WebGridRowCollection rows = parentWebGridRow.ParentCollection;

			//Search the rows before the start row
			for(int i=0;i<10;i++)
			{
				// Starting at i = 0, so the start index itself is checked; Position 5 checks
				// indices 5, 4, 3, 2, 1 and 0, then stops once the index would go below zero.
				int index = parentWebGridRow.Position - i;
				if(index < 0)
				{
					break;
				}
				bool isMatch = false;
				if(useKeyList)
				{
					if(this.Grid.IsKeyValuesEqual(rows[index].keyValueList,(System.Collections.ArrayList)PkVal))
					{
						isMatch = true;
					}
				}
				else if(rows[index].KeyValue.ToString() == PkVal.ToString())
				{
					isMatch = true;
				}
				if(isMatch)
				{
					parentWebGridRow = rows[index];
					isPromotedRow = true;
					break;
				}
			}
			if(isPromotedRow)
			{
				return parentWebGridRow;
			}

			//Search the rows after the start row
			for(int i=0;i<10;i++)
			{
				// Position 5 in a collection of 8 checks indices 5, 6 and 7, then returns the
				// start row when index 8 reaches Count.
				int index = parentWebGridRow.Position + i;
				if(index >= rows.Count)
				{
					return parentWebGridRow;
				}
				bool isMatch = false;
				if(useKeyList)
				{
					if(this.Grid.IsKeyValuesEqual(rows[index].keyValueList,(System.Collections.ArrayList)PkVal))
					{
						isMatch = true;
					}
				}
				else if(rows[index].KeyValue.ToString() == PkVal.ToString())
				{
					isMatch = true;
				}
				if(isMatch)
				{
					parentWebGridRow = rows[index];
					return parentWebGridRow;
				}
			}
			return parentWebGridRow;
		}
		#endregion	

		#region private WebGridRow ResolveRowByPath(WebGridTable t, int pos, string path, string[] pathParts, string keyValue)
		/// <summary>
		/// Method for finding a row into a table by position
		/// </summary>
		/// <param name="t">A WebGridTable.</param>
		/// <param name="pos">The position of the row to be returned in its parent list</param>
		/// <param name="path">A dot seperated string containing the position in list for each superseeding table, eg. A1.B2.C2</param>
		/// <param name="pathParts">The path field splitted into a string array</param>
		/// <param name="keyValue">The Primary Key of the row to be expanded</param>
		/// <returns>A WebGridRow</returns>
		private WebGridRow ResolveRowByPath(WebGridTable t, int	pos, string path, string[] pathParts, string keyValue)
		{
			WebGridRow webGridRowForReturnResult = null;
			if(!t.SelfReferencingSettings.Enabled)
			{

				// An empty path means pos indexes the table's own rows directly.
				bool webGridRowProperySet = (path=="");
				WebGridRowCollection wrc;
				if(webGridRowProperySet)
				{
					webGridRowForReturnResult = t.rows[pos];
					return webGridRowForReturnResult;
				}
				else
				{
					wrc = t.Rows;
					if(!t.IsRootTable)
					{
						if(t.m_oAlWebGridRowCollection.Count > 0)
						{
							// For a child table, the first path step indexes the most recently
							// added row collection instead of t.Rows.
							wrc = (WebGridRowCollection)t.m_oAlWebGridRowCollection[t.m_oAlWebGridRowCollection.Count-1];
						}
					}
					int ih;
					// Each path step is parsed as an integer index. E.g. pathParts ["2","0"] with
					// pos 3 resolves to wrc[2].Children[0].Children[3]; a step that is not a
					// number makes int.Parse throw.
					for(ih = 0;ih<pathParts.Length;ih++)
					{
						if(ih == 0)
						{
							webGridRowForReturnResult = wrc [int.Parse(pathParts[ih])];
						}
						else
						{
							webGridRowForReturnResult = webGridRowForReturnResult.Children[int.Parse(pathParts[ih])]; 
						}
					}
					webGridRowForReturnResult = webGridRowForReturnResult.Children[pos];
					return webGridRowForReturnResult;
				}
			}
			else
			{
				// Self-referencing tables are searched by key from the table's top rows, because
				// no start row is given here.
				return FindRowByKeyPath(t,webGridRowForReturnResult,keyValue,null);
			}
			
		}
		#endregion
		#region private void ClearTable(WebGridTable t)
		/// <summary>
		/// Clears a WebGridTable
		/// </summary>
		/// <param name="t">The table to clear</param>
		private void ClearTable(WebGridTable t)
		{
			// Both the rows and the list of row collections are emptied, and activeRows is reset,
			// so the next bind starts from an empty table.
			t.Rows.Clear();
			t.m_oAlWebGridRowCollection.Clear();
			t.activeRows = null;
		}
		#endregion
}
