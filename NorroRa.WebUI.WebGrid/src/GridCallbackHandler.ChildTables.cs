	/*
	 * Loads child rows for grid callbacks and returns them to the client as XML.
	 * WriteGroupResponse follows a semicolon-separated position path from the root table's rows
	 * down to one row. It renders that row's children to HTML and writes an XML reply holding
	 * status, action, table name, row count, the HTML and the client scripts that
	 * AppendSelectedObjectScripts builds. BindChildTable resolves a child table's DataView from
	 * the DataSet. It uses the shared fields isRendering, cachedTableName and cachedDataMember to
	 * skip initialization and row copying when the same table and member are bound again. The
	 * remaining helpers build XML nodes, find relations, serialize key columns and compute date
	 * grouping keys.
	 */
	using System;
	using System.Collections;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using NorroRa.WebUI.WebGrid;
	using System.Xml;

	internal partial class GridCallbackHandler
	{
		/// <summary>
		/// groupNode must carry "position" and "parentPos" attributes. If either is missing,
		/// GetNamedItem returns null and reading .Value throws. The finished XML is written
		/// straight to the page response.
		/// </summary>
		internal void WriteGroupResponse(System.Data.DataView dataView, System.Xml.XmlNode groupNode)
		{
			string xmlTemplate = "<norrora.webui.webgrid>" +
				"</norrora.webui.webgrid>";
			string htmlString = "";
			string[] items;
			int _count;
			XmlDocument xmlDoc;
			XmlElement xmlRoot;
			int gdx;
			WebGridRowCollection rows;
			WebGridRow row;
			XmlAttributeCollection xmlAttCol = groupNode.Attributes;
			
			gdx = int.Parse(xmlAttCol.GetNamedItem("position").Value);
			string parentId = groupNode.Attributes.GetNamedItem("parentPos").Value;
			// For example, parentPos "2;0" splits into ["2","0"]. An empty parentPos yields [""],
			// which the check below keeps away from int.Parse.
			items = parentId.Split(';');
			_count = 0;
			xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(xmlTemplate);
			xmlRoot = xmlDoc.DocumentElement;
			xmlRoot.AppendChild(CreateElementWithText(xmlDoc, "status", "Ok"));
			xmlRoot.AppendChild(CreateElementWithText(xmlDoc, "action", "LoadGroup"));
			xmlRoot.AppendChild(CreateElementWithText(xmlDoc, "tblName", Grid.RootTable.Name));
			rows = Grid.RootTable.Rows;
			GridRenderer renderer = new GridRenderer(Grid);
			// Set before any RenderRow call, so all rendering below happens with the flag on.
			Grid.isRenderingCallback = true;
			row = null;
			// Trace: with parentPos "2;0" and position 3, the target row is
			// rows[2].Children[0].Children[3]. With an empty parentPos it is rows[3].
			if(parentId != "")
			{
				for(int z = 0; z < items.Length; z++) 
				{
					if(z != 0) 
					{
						row = row.Children[int.Parse(items[z])];
					}
					else
					{
						row = rows[int.Parse(items[z])];
					}
				}
				row = row.Children[gdx];
			}
			else
			{
				row = rows[gdx];
			}
			// Renders only direct children, one line each. _count becomes the "count" element sent
			// to the client.
			foreach(WebGridRow childRow in row.Children)
			{
				renderer.RenderRow(childRow);
				renderer.AppendLine();
				_count ++;
			}
			// Strips any tbody tags the renderer emitted and wraps the result once. When there are
			// no children the string stays empty, with no bare tbody.
			htmlString = renderer.Output2.Replace("<tbody>", "").Replace("</tbody>", "");
			if(htmlString != "")
				htmlString = "<tbody>" + htmlString + "</tbody>";
			xmlRoot.AppendChild(CreateElementWithText(xmlDoc, "count", _count.ToString()));
			xmlRoot.AppendChild(CreateCDataElement(xmlDoc, "htmlString", htmlString));
			AppendSelectedObjectScripts(xmlDoc);
			Grid.Page.Response.Write(xmlDoc.OuterXml);
		}

		/// <summary>
		/// Concatenates client-side script calls into one string and stores it in a CDATA element
		/// named "clientScripts". Scripts come from three sources in order: expanded child tables
		/// (only for a "LoadChild" fly postback), the selected object, then client actions.
		/// </summary>
		protected void AppendSelectedObjectScripts(XmlDocument document)
		{
			XmlElement xmlRoot = document.DocumentElement;
			string CScripts = "";
			
			if(Grid.IsFlyPostBack && Grid.FlyPostBackAction == "LoadChild" && Grid.ExpandedChildTables.Count > 0)
			{
				string xmlResponse = "<ChildTables gridId='" + Grid.name + "'>";
				foreach(ConnectionSettings item in Grid.ExpandedChildTables) 
				{
					// ConnectionSettings fields are reused here: SourceName becomes parentPos,
					// ConnectionString becomes tblName, Filter becomes parentTblName and
					// CommandText becomes fullSubId.
					xmlResponse += "<ChildTable parentPos='" + item.SourceName + "' tblName='" 
						+ item.ConnectionString + "' parentTblName='" + item.Filter 
						+ "' fullSubId='" + item.CommandText + "' />";
				}
				xmlResponse += "</ChildTables>";
				CScripts += "wgProcessExpandedChilds(\"" + xmlResponse + "\");";
			}
			if(Grid.selectedObject != null && Grid.selectedObject.Element != null)
			{
				// The listed actions emit no selection script. Every other action, including an
				// empty or unknown one, falls through to default.
				switch(Grid.FlyPostBackAction) 
				{
					case "AddRow" :
					case "UpdateRow" :
					case "DeleteRow" :
					case "Custom" :
					case "ButtonClick" :
					case "LoadSelfRefChild" :
					case "Export" :
						break;
					default:
						SelectedObject selected = Grid.selectedObject;
						string attributesSet = "<Object pos='" + selected.RowIndex 
							+ "' parentIndex='" + selected.ParentRowIndex.Replace(";", "_") + "' ";
						attributesSet += " tblName='" + selected.table.Name + "' ";
						attributesSet  += "type='" + selected.Type + "' ";
						// Element is cast to WebGridRow here. tblSubId is added only when the row
						// belongs to a non-root table.
						if(((WebGridRow)selected.Element).Table.IsRootTable == false)
							attributesSet += " tblSubId='" + selected.elementName + "'";
						// With a key list the output is keyCount plus keyValue0..keyValueN-1.
						// Otherwise it is a single keyValue, where null becomes "". Each value is
						// HTML-encoded, and its quotes are written as backslash-quote so they
						// survive inside the double-quoted script argument.
						if(selected.keyValues != null)
						{
							attributesSet += " keyCount='" + selected.KeyValues.Count.ToString() + "' ";
							for(int i = 0; i < selected.KeyValues.Count; i++)
							{
								attributesSet +=  " keyValue" + i.ToString() +"=\\\"" 
									+ Grid.Page.Server.HtmlEncode(selected.KeyValues[i].ToString()) + "\\\" ";
							}
						}
						else
						{
							if(selected.keyValue == null)
								selected.keyValue = "";
							attributesSet += " keyValue=\\\"" + Grid.Page.Server.HtmlEncode(selected.KeyValue) + "\\\" ";
						}
						attributesSet += "/>";
						CScripts += "wgSetSelectedObject('" + Grid.name + "', \"" + attributesSet + "\");";
						break;
				}
			}
			if(Grid.ClientAction != null)
			{
				// Named actions are built with null as the second argument. PostBackActions are
				// keyed by string arrays whose first two entries become the second and third
				// arguments.
				foreach(string Key in Grid.ClientAction.Actions.Keys)
					CScripts += Grid.ClientAction.BuildActionScript(document, null, Key, Grid.ClientAction.Actions[Key]);
				if(Grid.ClientAction.PostBackActions.Count > 0) 
				{
					IDictionaryEnumerator dEnume = Grid.ClientAction.PostBackActions.GetEnumerator();
					while(dEnume.MoveNext())
					{
						string[] param = (string[])dEnume.Key;
						CScripts += Grid.ClientAction.BuildActionScript
							(document, param.GetValue(0).ToString(), param.GetValue(1).ToString(), dEnume.Value);
					}
				}
			}
			xmlRoot.AppendChild(CreateCDataElement(document, "clientScripts", CScripts));
		}

		/// <summary>
		/// Creates an element with no namespace. Assigning InnerText escapes markup characters in
		/// text.
		/// </summary>
		internal XmlNode CreateElementWithText(XmlDocument document, string name, string text)
		{
			XmlNode node = document.CreateNode(XmlNodeType.Element, name, "");
			node.InnerText = text;
			return node;
		}

		/// <summary>
		/// Puts text in a CDATA child so HTML and script reach the client without entity escaping.
		/// </summary>
		internal XmlNode CreateCDataElement(XmlDocument document, string name, string text)
		{
			XmlNode cdata, element = CreateElementWithText(document, name, "");
			cdata = document.CreateNode(XmlNodeType.CDATA, name, "");
			cdata.InnerText = text;
			element.AppendChild(cdata);
			return element;
		}

		internal void InitializeGridTable(WebGrid grid, WebGridTable table, DataView dataView)
		{
		}

		/// <summary>
		/// The dataView argument is used only to reach its DataSet, and is then replaced by the
		/// default view of the table named by table.DataMember. If that table is absent the method
		/// throws. If the parent is not the root table and its DataSet table has no rows, an error
		/// is written and nothing is bound.
		/// </summary>
		internal void BindChildTable(DataView dataView, WebGridTable table, string dataMember, string parentKey)
		{
			DataView NDataView = dataView.Table.DataSet.Tables[table.DataMember]?.DefaultView;
			dataView = NDataView;
			if(dataView == null)
				throw new Exception("Can't find specified DataMember in DataSource");
			table.relationNames = dataMember;
			if ( table.layout == null )	table.layout = Grid.LayoutSettings;
			if(!table.ParentTable.IsRootTable 
				&& dataView.Table.DataSet.Tables[table.ParentTable.DataMember].Rows.Count == 0)
			{
				WriteError("Stored data cache is expired. Please refresh the grid.");
				return;
			}
			// Rebinding is forced when no earlier bind is cached, when a different non-empty
			// cached table name is stored, when the data member changed, or when
			// IsValidC1DataSource returns true. Otherwise initialization and row copying are
			// skipped.
			if(!isRendering 
				|| (cachedTableName != "" && table.Name != cachedTableName) 
				|| cachedDataMember != dataMember 
				|| Grid.IsValidC1DataSource())
				isRendering = false;
			if(!isRendering)
			{
				Grid.OnInitializeChildTableDataSource(table, Grid.dataSourceValue, table.relationNames, parentKey);
				CopyDataRows(Grid.DataSource, dataView, table);
				isRendering = true;
				cachedTableName = table.Name;
				cachedDataMember = dataMember;
			}
			if(ࡩ(Grid, table, dataView))
				ࡹ(table);
		}

		/// <summary>
		/// Returns at once unless the source's type name contains "C1". It also returns if the
		/// view's table already has as many rows as the resolved DataSet table; only counts are
		/// compared. Otherwise it clears the view's table and imports every row from the resolved
		/// table.
		/// </summary>
		private void CopyDataRows(object dataSource, DataView dataView, WebGridTable table)
		{
			if ( dataSource.GetType().ToString().IndexOf("C1") < 0 )
				return;
			DataSetConverter converter = new DataSetConverter();
			converter.exportEnabled = false;
			DataSet dataSet = (DataSet)converter.ResolveDataSet(dataSource);
			DataTable dataTable = dataView.Table;
			int rowCount = dataTable.Rows.Count;
			if ( rowCount == dataSet.Tables[table.DataMember].Rows.Count )
				return;
			dataTable.Rows.Clear();
			foreach (DataRow dRow in dataSet.Tables[table.DataMember].Rows)
			{
				dataTable.ImportRow(dRow);
			}
		}

		/// <summary>
		/// Lists every column of every unique constraint, with the row's value encoded by
		/// EncodeRequestData. Constraints are collected on first use only. A column that belongs to
		/// two constraints appears twice.
		/// </summary>
		internal string BuildDataColumnsXml(WebGridTable table, WebGridRow row)
		{
			string xml = "";
			if(table.m_oAlUniqueConstraints == null)
				table.CollectUniqueConstraints();
			xml = "<DataColumns>";
			foreach(UniqueConstraint constraint in table.m_oAlUniqueConstraints){
				foreach(DataColumn column in constraint.Columns)
				{
					xml += "<DataColumn name='" + column.ColumnName + "'>" +
						Grid.EncodeRequestData(((DataRowView)row.DataRow).Row[column.ColumnName].ToString()) + "</DataColumn>";
				}
			}
			xml += "</DataColumns>";
			return xml;
		}

		/// <summary>
		/// Returns the first relation whose parent and child table names match exactly (ordinal,
		/// case-sensitive), or null if none match.
		/// </summary>
		internal DataRelation FindDataRelation(DataView dataView, string parentTableName, string childTableName)
		{
			DataSet dataSet = dataView.Table.DataSet;
			foreach(DataRelation relation in dataSet.Relations)
			{
				if(relation.ParentTable.TableName == parentTableName && relation.ChildTable.TableName == childTableName)
				{
					return relation;
				}
			}
			return null;
		}

		/// <summary>
		/// Writes a grouping key into groupColumn for every row. If the column is not DateTime, or
		/// the interval is not in the list below, the key stays null. Any exception, such as a
		/// parse failure, stores DBNull instead.
		/// </summary>
		protected void ApplyDateGrouping(DataRowCollection rows, DataColumn sourceColumn, DataColumn groupColumn, WebGridGroup group)
		{
			GroupInterval interval = group.EffectiveGroupInterval;
			int _crt = 0;

			while(_crt < rows.Count)
			{
				object o = null;
				try
				{
				if( ( 
					interval == GroupInterval.Date || interval == GroupInterval.Month || interval == GroupInterval.Year || 
					interval == GroupInterval.Hour || interval == GroupInterval.Minute || 
					interval == GroupInterval.Quarterly || interval == GroupInterval.NamedPeriod) && 
					sourceColumn.DataType == typeof(DateTime) )
				{
					System.DateTime date = System.DateTime.Parse(rows[_crt][sourceColumn].ToString());
					switch(interval)
					{
						case GroupInterval.Date:
							o = date.Date;
							break;
						// Example: month 5 gives o = 4, so the key becomes the 1st of April of
						// that year, which is the quarter's first day.
						case GroupInterval.Quarterly:
							if(date.Month >= 1 && date.Month <= 3)
								o = 1;
							if(date.Month >= 4 && date.Month <= 6)
								o = 4;
							if(date.Month >= 7 && date.Month <= 9)
								o = 7;
							if(date.Month >= 10 && date.Month <= 12)
								o = 10;
							o = new System.DateTime(date.Year, System.Convert.ToInt32(o), 1);
							break;
						case GroupInterval.ShortTime:
							DateTime cd = DateTime.Today;
							o = new System.DateTime(cd.Year, 1, 1, date.Hour, date.Minute, 0, 0);
							break;
						case GroupInterval.Hour:
							// Hour and minute keys are pinned to January 1 of the current year, so
							// rows group only by time of day.
							cd = DateTime.Today;
							o = new System.DateTime(cd.Year, 1, 1, date.Hour, 0, 0, 0);
							break;
						case GroupInterval.Minute:
							cd = DateTime.Today;
							o = new System.DateTime(cd.Year, 1, 1, 0, date.Minute, 0, 0);
							break;
						case GroupInterval.Month:
							o = new System.DateTime(date.Year, date.Month, 1);
							break;
						case GroupInterval.Year:
							o = new System.DateTime(date.Year, 1, 1);
							break;
						case GroupInterval.NamedPeriod:
							o = date;
							break;
					}
				}
				}catch{o = System.DBNull.Value;}
				rows[_crt][groupColumn] = o;
				_crt ++;
			}
		}
	}
