/*
 * Handles two grid callbacks and answers each by writing one XML document to the page response.
 * For a row update, it finds the data table behind the grid table and locates the edited row from
 * the posted path and key. It copies the modified cell values into the underlying DataRow,
 * converting each one by its column's data type, and calls Grid.OnUpdateRow. After that it rebinds
 * the table and returns either that row's HTML or the whole table's HTML. For a sub-table request,
 * it counts and renders each requested child table as a CDATA element.
 */
using System;
using System.Data;
using NorroRa.WebUI.WebGrid;
using System.Xml;
using System.Globalization;

	internal partial class GridCallbackHandler
	{
		///<summary>
		///Applies the changed cell values posted for a row to its data row and writes the update result as XML.
		///</summary>
		///<param name="dataView">DataView.</param>
		///<param name="request">Request node with the posted row data.</param>
		internal void ProcessRowUpdate(System.Data.DataView dataView,System.Xml.XmlNode request)
		{
			// The response starts as an empty root element; each result field is added as a child
			// element, and the whole document is written to the response at the end.
			string s="<norrora.webui.webgrid>";
			s+="</norrora.webui.webgrid>";
			WebGridTable tbl=Grid.GetTableByName(request.Attributes.GetNamedItem("tblName").Value);
			int pos=int.Parse(request.Attributes.GetNamedItem("position").Value);
			string parentRowPos=request.Attributes.GetNamedItem("parentPos").Value;
			// parentPos is a semicolon-separated path: the pieces go to ResolveRowByPath, and the
			// underscore form is compared later with the row's group level, so "1;3" gives "1",
			// "3" and "1_3".
			string[] posArr=parentRowPos.Split(new char[]{';'});
			string id="";
			parentRowPos=parentRowPos.Replace(";","_");
			XmlDocument xdi=new XmlDocument();
			xdi.LoadXml(s);
			XmlDocument xd=new XmlDocument();
			// With no resolver, external resources referenced by the posted row XML are not
			// fetched while it loads.
			xd.XmlResolver=null;
			xd.LoadXml(request.SelectSingleNode("//RowData").InnerText);
			XmlElement el=xd.DocumentElement;
			XmlElement pe=xdi.DocumentElement;
			pe.AppendChild(CreateElementWithText(xdi,"action","UpdateRow"));
			pe.AppendChild(CreateElementWithText(xdi,"tblName",tbl.Name));
			System.Data.DataTable table=null;
			// If the view's own table is not named by DataMember, the table is looked up in its
			// DataSet, and the view's table is the fallback when the lookup finds nothing or
			// throws.
			if(dataView.Table.TableName==tbl.DataMember)
			{
				table=dataView.Table;
			}
			else
			{
				System.Data.DataSet ds=dataView.Table.DataSet;
				try
				{
					table=ds.Tables[tbl.DataMember];
					if(table==null)
						table=dataView.Table;
				}
				catch
				{
					table=dataView.Table;
				}
			}
			table=LoadDataTable(table,table.TableName);
			WebGridRow rx=null;
			string relNames="";
			// Child rows must be bound through the relation names before the edited row can be
			// found; if binding sets abortRequested, the method returns without writing any
			// response.
			if(tbl.IsRootTable==false)
			{
				relNames=request.SelectSingleNode("//relNames").InnerText;
				BindChildTable(table.DefaultView,tbl,relNames,"");
				if(abortRequested)
					return;
			}
			string keyText=Grid.DecodeChars(el.Attributes.GetNamedItem("keyValue").Value);
			// The literal client texts "null" and "undefined" mean no key.
			if(keyText=="null" || keyText=="undefined")
				keyText="";
			rx=ResolveRowByPath(tbl,pos,parentRowPos,posArr,keyText);
			id=rx.GetGroupRowFullPathName();
			object keyValue=null;
			// With no DataKeyField, the key is the grid's selected-object key list rather than the
			// posted text.
			if(tbl.DataKeyField!="")
				keyValue=keyText;
			else
				keyValue=Grid.selectedObject.keyValueList;
			rx=FindRowByKey(tbl,rx,keyValue);
			bool groupColumnsAdded=false;
			// Edits are applied only when the found row's key matches, or when the table has no
			// key field at all.
			if(tbl.IsKeyValueEqual(rx,keyValue) || tbl.DataKeyField=="")
			{
				System.Data.DataRow dataRow=((System.Data.DataRowView)rx.DataRow).Row;
				tbl.updatedRow=rx;
				rx.DataChanged=true;
				groupColumnsAdded=AddGroupColumns(table,tbl);
				foreach(System.Xml.XmlNode o1 in el.ChildNodes)
				{
					// Only cells flagged as modified are changed, and column names that have no
					// cell are skipped.
					if(o1.Attributes.GetNamedItem("modified").Value!="true")
						continue;
					string colName=o1.Attributes.GetNamedItem("colName").Value;
					WebGridCell ce=rx.Cells.GetNamedItem(colName);
					if(ce==null)
						continue;
					// The previous text and value are kept so that relation key cells can be put
					// back below.
					ce.OldText=ce.Text;
					ce.OldValue=ce.Value;
					ce.Text=Grid.DecodeChars(o1.SelectSingleNode("text").InnerText);
					ce.Value=Grid.DecodeChars(o1.SelectSingleNode("value").InnerText);
					ce.DataChanged=true;
					// Only cells bound to a data member are written to the DataRow, using the
					// converted value; if the assignment throws, that field is left unchanged.
					if(ce.ColumnData.DataMember!="")
					{
						try
						{
							dataRow[ce.Column.DataMember]=ConvertCellValue(ce);
						}
						catch{}
					}
				}
				// For child rows, each child key column of the relation is overwritten with the
				// matching parent column value from relNames, paired by index, and any edit the
				// user made to that key cell is undone from its saved old text and value.
				if(!tbl.IsRootTable)
				{
					XmlDocument relDoc=new XmlDocument();
					relDoc.XmlResolver=null;
					relDoc.LoadXml(relNames);
					System.Data.DataRelation relation=FindDataRelation(dataView,tbl.ParentTable.DataMember,tbl.DataMember);
					if(relation!=null)
					{
						for(int i=0;i<relation.ChildColumns.Length;i++)
						{
							System.Data.DataColumn childColumn=relation.ChildColumns[i];
							System.Data.DataColumn parentColumn=relation.ParentColumns[i];
							string childName=childColumn.ColumnName;
							dataRow[childName]=Grid.DecodeChars(relDoc.SelectSingleNode("//DataColumn[@name='"+parentColumn.ColumnName+"']").InnerText);
							WebGridCell keyCell=rx.Cells.GetNamedItem(childName);
							if(keyCell!=null && keyCell.DataChanged)
							{
								keyCell.Text=keyCell.OldText;
								keyCell.Value=keyCell.OldValue;
								keyCell.OldText="";
								keyCell.OldValue=null;
								keyCell.DataChanged=false;
							}
						}
					}
				}
				if(groupColumnsAdded)
					RemoveCalculatedColumns(table);
			}
			bool failed=false;
			Exception error=null;
			bool accepted=false;
			bool needReposition=false;
			// When group columns were added for this edit, the view's sort is cleared before the
			// update handler runs.
			if(groupColumnsAdded)
				dataView.Sort="";
			// An exception from OnUpdateRow is not rethrown: it becomes status Error with its
			// message, and the row's changes are not accepted.
			try
			{
				accepted=Grid.OnUpdateRow(rx);
			}
			catch(Exception ex)
			{
				failed=true;
				error=ex;
			}
			if(failed)
			{
				pe.AppendChild(CreateElementWithText(xdi,"status","Error"));
				pe.AppendChild(CreateElementWithText(xdi,"error",error.Message));
			}
			else
			{
				XmlNode twe=CreateElementWithText(xdi,"status","Ok");
				pe.AppendChild(twe);
				// The table is rebound so that the row shows its new order and grouping: a root
				// table is rebound directly; a child table is cleared and rebound, and its last
				// row collection becomes the active rows.
				if(tbl.IsRootTable)
				{
					RebindRootTable(Grid,tbl,table.DefaultView);
					RefreshTable(tbl);
				}
				else
				{
					string tblsid=request.Attributes.GetNamedItem("tblSubId").Value;
					tblsid=tblsid.Replace(";","_");
					tbl.subTableId=tblsid;
					ClearTable(tbl);
					BindChildTable(table.DefaultView,tbl,relNames,"");
					tbl.activeRows=tbl.m_oAlWebGridRowCollection[tbl.m_oAlWebGridRowCollection.Count-1] as WebGridRowCollection;
					tbl.activeRows.tblSubID=tblsid;
					tbl.activeRows.mvarName=relNames;
					tbl.activeRows.ParentCollection=tbl.ungroupedRowsRoot;
				}
				System.Data.DataRow changedRow=((System.Data.DataRowView)rx.DataRow).Row;
				// If the handler returns false, the row keeps its modified state.
				if(accepted)
					changedRow.AcceptChanges();
				if(tbl.updatedRow!=null)
				{
					WebGridRow row=tbl.updatedRow;
					// In virtual load mode, a row whose children are not loaded is moved past the
					// end and hidden: with 40 rows its position becomes 50.
					if(Grid.LayoutSettings.VirtualLoadMode!=VirtualLoadMode.Default && !row.ChildrenLoaded)
					{
						row.Position=tbl.ungroupedRowsRoot.Count+10;
						row.Visible=false;
					}
					string groupLevel=row.GetGroupRowLevel();
					pe.AppendChild(CreateElementWithText(xdi,"grouplevel",groupLevel));
					pe.AppendChild(CreateElementWithText(xdi,"position",row.Position.ToString()));
					GridRenderer renderer=new GridRenderer(Grid);
					// A posted position of 4 under "1_3", with the row now at 6, sets
					// needReposition to true.
					if(groupLevel!=parentRowPos || row.Position!=pos)
						needReposition=true;
					else
						needReposition=false;
					pe.AppendChild(CreateElementWithText(xdi,"needReposition",needReposition.ToString()));
					pe.AppendChild(CreateElementWithText(xdi,"keyValue",row.KeyValue==null ? "" : row.KeyValue.ToString()));
					// The whole table is rendered again only for a grouped row that moved or
					// changed group path; any other row sends only its own HTML.
					bool renderTable=row.GetGroupRowLevel()!="" && (needReposition || row.GetGroupRowFullPathName()!=id);
					if(renderTable)
					{
						renderer.RenderGridTable(tbl,tbl.Columns,tbl.activeRows);
						pe.AppendChild(CreateCDataElement(xdi,"htmlTB",renderer.Output2));
					}
					else
					{
						Grid.isRenderingCallback=true;
						renderer.RenderRow(row);
						pe.AppendChild(CreateCDataElement(xdi,"htmlRow",renderer.Output2));
					}
					AppendFooter(tbl,renderer,xdi);
					renderer.ClearOutput();
				}
			}
			// The selected-object scripts are added on both the success and error paths before the
			// XML is written.
			AppendSelectedObjectScripts(xdi);
			System.Web.UI.Page page=Grid.Page;
			page.Response.Write(xdi.OuterXml);
		}
		/// <summary>
		/// Convert string value to object.
		/// </summary>
		/// <param name="cell">WebGrid cell</param>
		/// <returns></returns>
		internal object ConvertCellValue(WebGridCell cell)
		{
			// Dates, decimals, singles and doubles are parsed with the grid's culture; any parse
			// failure returns DBNull.
			WebGridColumn column=cell.ColumnData;
			try
			{
				if(column.DataType=="System.DateTime")
				{
					// NoCurrentDateDefault gives a time-only input the date 0001-01-01 instead of
					// today.
					DateTime ls=DateTime.Parse((cell.Value).ToString(),Grid.layoutSet.GetWebGridCulture(),DateTimeStyles.NoCurrentDateDefault);
					return ls;
				}
				// Any type name containing "Int" or "Byte" is returned as text, with empty text
				// becoming DBNull, so the DataRow assignment does the conversion.
				if(column.DataType.IndexOf("Int")>=0 || column.DataType.IndexOf("Byte")>=0)
				{
					if((cell.Value).ToString()=="")
						return DBNull.Value;
					return (cell.Value).ToString();
				}
				if(column.DataType=="System.Decimal")
				{
					// NumberStyles.Any accepts currency symbols, group separators and exponents,
					// so "1.234,50" under a comma-decimal culture gives 1234.50.
					Decimal ls=Decimal.Parse((cell.Value).ToString(),NumberStyles.Any,Grid.layoutSet.GetWebGridCulture());
					return ls;
				}
				if(column.DataType=="System.Single")
				{
					Single ls=Single.Parse((cell.Value).ToString(),NumberStyles.Any,Grid.layoutSet.GetWebGridCulture());
					return ls;
				}
				if(column.DataType=="System.Double")
				{
					Double ls=Double.Parse((cell.Value).ToString(),NumberStyles.Any,Grid.layoutSet.GetWebGridCulture());
					return ls;
				}

			}
			catch
			{
				return DBNull.Value;
			}
			// Other types, such as strings, are passed on as text.
			return (cell.Value).ToString();
		}
		/// <summary>
		/// Renders the requested child tables and writes them as XML.
		/// </summary>
		internal void BuildSubTableXml(System.Data.DataView dataView,System.Xml.XmlNode request,String action)
		{
			string s="<norrora.webui.webgrid>";
			s+="</norrora.webui.webgrid>";
			WebGridTable tbl=Grid.GetTableByName(request.Attributes.GetNamedItem("tblName").Value);
			int ml;
			// subTblCount sets how many childCollection entries are rendered; a count above the
			// number of entries makes the index lookup throw.
			int limit=int.Parse(request.Attributes.GetNamedItem("subTblCount").Value);
			XmlDocument xdi=new XmlDocument();
			xdi.LoadXml(s);
			XmlDocument xd=new XmlDocument();
			xd.XmlResolver=null;
			xd.LoadXml(request.SelectSingleNode("//childCollection").InnerText);
			XmlElement el=xd.DocumentElement;
			XmlElement pe=xdi.DocumentElement;
			pe.AppendChild(CreateElementWithText(xdi,"status","Ok"));
			pe.AppendChild(CreateElementWithText(xdi,"action",action));
			pe.AppendChild(CreateElementWithText(xdi,"tblName",tbl.Name));
			pe.AppendChild(CreateElementWithText(xdi,"isRootTable",tbl.IsRootTable.ToString()));
			Grid.isRenderingCallback=true;
			GridRenderer ro=new GridRenderer(Grid);

			for(ml=0;ml<limit;ml++)
			{
				// Each entry is read by position: child 0 is the sub-table id, and children 1, 3
				// and the inner XML of child 4 go to CountRows.
				XmlNode o1=el.ChildNodes[ml];
				string f1=o1.ChildNodes[0].InnerText;
				string f2=o1.ChildNodes[1].InnerText;
				string od=o1.ChildNodes[3].InnerText;
				string fj=o1.ChildNodes[4].InnerXml;
				// The underscore id names the output element, so "2;5" gives htmlString_2_5.
				f1=f1.Replace(";","_");
				tbl.CountRows(f1,fj,f2,od);
				// The output is cleared before each render so that each element holds only its own
				// sub-table.
				ro.ClearOutput();
				ro.RenderTableContent(tbl,null,fj,false);
				string html=ro.Output2;
				pe.AppendChild(CreateCDataElement(xdi,"htmlString_"+f1,html));
			}
			AppendSelectedObjectScripts(xdi);
			System.Web.UI.Page page=Grid.Page;
			page.Response.Write(xdi.OuterXml);
			
		}
		/// <summary>
		/// Convert '$islb;' to '['.
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		internal string DecodeBracketToken(string text)
		{
			// Only this token is turned back, so "a$islb;0]" becomes "a[0]".
			return text.Replace("$islb;","[");
		}
	}
