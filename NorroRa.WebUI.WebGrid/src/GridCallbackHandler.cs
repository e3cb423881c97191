/*
 * Handles a grid's callback requests by turning a data source into a DataView, binding it to the
 * grid and, when request XML is present, dispatching on the request's action attribute to a writer
 * that builds a small XML reply and writes it straight to the HTTP response. BindDataSource
 * unwraps the supported source types and hands off to BindAndRender. For Refresh and RefreshAll,
 * BindAndRender first re-runs data-source initialization and recurses once, guarded by isBinding;
 * otherwise it raises the binding events, binds the rows and calls DispatchPostBack. Errors go
 * through WriteError, which either writes an XML error reply or accumulates text in ErrorText.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml;
using System.IO;
using System.Web;
using System.ComponentModel;
using NorroRa.WebUI.WebGrid;

internal partial class GridCallbackHandler
{
	/// <summary>
	/// Owning grid; every writer reaches the Page, Request and Response through it.
	/// </summary>
	internal NorroRa.WebUI.WebGrid.WebGrid Grid;
	/// <summary>
	/// Collects "ID:Error = message" fragments whenever WriteError cannot send an XML reply;
	/// nothing here clears it.
	/// </summary>
	internal String ErrorText="";
	internal bool IsLoaded=false;
	/// <summary>
	/// Callback request XML; while it is empty, binding only renders and no action is dispatched.
	/// </summary>
	internal String RequestXml="";
	internal int PageNumber=0;
	internal int SelectedRowIndex=-1;
	/// <summary>
	/// Set before the recursive BindDataSource call so that the second pass through BindAndRender
	/// skips the refresh branch.
	/// </summary>
	private bool isBinding=false;
	/// <summary>
	/// Set by WriteError whenever an error is reported.
	/// </summary>
	private bool abortRequested=false;
	private bool isRendering=false;
	private String cachedTableName="";
	private String cachedDataMember="";
	internal DataView BoundView=null;
	internal String ColumnKey="";
	/// <summary>
	/// WriteChildRows renders this row's SelfRefChildren only when it is not null.
	/// </summary>
	private WebGridRow MatchedRow=null;
	internal int RowCount=0;
	private int RowPosition=0;

	public GridCallbackHandler(NorroRa.WebUI.WebGrid.WebGrid ctrl)
	{
		Grid = ctrl;
	}

	#region	 <自定义数据加载扩展及数据源自动缓存>

	/// <summary>
	/// Normalizes the source to a DataView. A string names a component in the grid's design-time
	/// container and only a DataSet component is bound. When RootTable.DataMember is empty, the
	/// chosen table's name is copied into it.
	/// </summary>
	internal void BindDataSource(Object dataSource,String dataMember)
	{
		if(dataSource is String)
		{
			String componentName=(String)dataSource;
			if(Grid.Site!=null)
			{
				IContainer container = (IContainer)Grid.Site.GetService(typeof(IContainer));
				if(container!=null)
				{
					IComponent component = container.Components[componentName];

					if(component is DataSet)
					{
						DataSet ds=(DataSet)component;
						// A DataSet without tables returns silently, with no error and no binding.
						if(ds.Tables.Count==0)
							return;
						DataTable dt=null;
						if(dataMember != "" && dataMember != null)
							dt=ds.Tables[dataMember];
						else
							dt=ds.Tables[0];
						if(Grid.RootTable.DataMember == "" || Grid.RootTable.DataMember == null)
							Grid.RootTable.DataMember=dt.TableName;
						BindAndRender(dt.DefaultView,dataMember,RequestXml);
					}
				}
			}
		}
		else if(dataSource is DataSet)
		{
			DataSet ds=(DataSet)dataSource;
			DataView dv1;
			// With a null or empty dataMember the first table is used, so a DataSet with tables A
			// and B binds A.
			if(dataMember == "" || dataMember == null)
				dv1=ds.Tables[0].DefaultView ;
			else
				dv1=ds.Tables[dataMember].DefaultView ;
			BindAndRender(dv1,dataMember,RequestXml);
		}
		else if(dataSource is DataView)
		{
			BindAndRender((DataView)dataSource,dataMember,RequestXml);
		}
		else if(dataSource is DataTable)
		{
			DataTable dt=(DataTable)dataSource;
			BindAndRender(dt.DefaultView,dataMember,RequestXml);
		}
		else if(dataSource is SqlDataReader || dataSource is OleDbDataReader)
		{
			WriteError("SqlDataReader or OleDbDataReader is not supported. Please use DataTable instead.");
		}
		else if(dataSource==null)
		{
			WriteError("Please set "+Grid.ID+"'s DataSource. e.g.: "+Grid.ID+".DataSource = NorthWindLookups.GetProductList();");
		}
		else if(dataSource.GetType().Namespace.IndexOf("C1")>=0)
		{
			BindAndRender(Grid.RootTable.DispatchDataTableFromDataSource().DefaultView,dataMember,RequestXml);
		}
		else
			WriteError("Unsupported datasource !");
	}

	/// <summary>
	/// Sends an XML reply only when the browser reports itself as "IE" and a callback is in
	/// progress; in every other case the message is appended to ErrorText.
	/// </summary>
	internal void WriteError(String errMsg)
	{
		String strXMLData="";
		abortRequested=true;
		if(Grid.Page.Request.Browser.Browser == "IE" && RequestXml!="")
		{
			strXMLData = "<NorroRa.WebUI.WebGrid>";
			strXMLData += "<status>Error</status>";
			strXMLData += "<error>"+errMsg +"</error>";

			strXMLData = strXMLData + "</NorroRa.WebUI.WebGrid>";
			Grid.Page.Response.Write(strXMLData);
			return;
		}
		ErrorText = ErrorText+Grid.ID+":Error = "+errMsg;
	}

	/// <summary>
	/// Bind dataView
	/// </summary>
	/// <param name="dv">dataView</param>
	/// <param name="dataMember">DataMember</param>
	/// <param name="XMLInfo">XMLInfo</param>
	internal void BindAndRender(DataView dv,String dataMember,String XMLInfo)
	{
		// Stored before either branch, so on the refresh path the recursive call overwrites it
		// with the freshly initialized view.
		BoundView = dv;

		// The refresh branch applies only to callbacks on grids with RebindOnRefresh enabled.
		if(XMLInfo!="" && Grid.RebindOnRefresh)
		{
			XmlDocument XMLDoc = new XmlDocument();
			String action="";
			XMLDoc.LoadXml(XMLInfo);
			XmlNode reqNode = XMLDoc.SelectSingleNode("//request");
			action = reqNode.Attributes.GetNamedItem("action").Value;
			// Trace for "Refresh": the first call clears the cache, reinitializes the source, sets
			// isBinding and recurses. The inner call sees isBinding true, binds and dispatches,
			// and the outer call then returns at once.
			if((action=="Refresh" || action=="RefreshAll") && !isBinding)
			{
				if(Grid.AllowAutoDataCaching)
				{
					Grid.ClearCachedDataSource();
				}
				Grid.isInitCompleted=false;
				Grid.OnInitializeDataSource(Grid.dataSourceValue);
				isBinding=true;
				BindDataSource(Grid.dataSourceValue,Grid.DataMember);
				return;
			}
		}

		// Order: the prepare event, the binding event, the row binding, then the completed event.
		// Base OnLoad and dispatch happen only for callbacks.
		Grid.OnPrepareDataBinding(Grid.dataSourceValue);
		callDataGridBinding(null);
		bindDataGridData(Grid,Grid.RootTable,dv);
		callDataGridBindCompleted(null);
		if(XMLInfo!="")
		{
			Grid.CallBaseOnLoad();
			DispatchPostBack(dv,XMLInfo);
		}
	}

	/// <summary>
	/// Parses the request again and raises OnInitializePostBack before switching. An action with no
	/// case writes no reply at all.
	/// </summary>
	internal void DispatchPostBack(DataView dv, String XMLInfo)
	{
		XmlDocument XMLDoc = new XmlDocument();
		String actionInfo="";
		XMLDoc.LoadXml(XMLInfo);
		XmlNode xmlNode=XMLDoc.SelectSingleNode("//request");
		actionInfo = xmlNode.Attributes.GetNamedItem("action").Value;
		Grid.OnInitializePostBack(Grid,dv,XMLDoc,actionInfo);
		string _case = actionInfo;
		switch (_case)
		{
				#region <Action Dispatch>
			case "More":
				WriteMoreRowsResponse(dv,xmlNode);
				break;
			case "LoadGroup":
				WriteGroupResponse(dv,xmlNode);
				break;
			case "ColumnSort":
				WriteColumnSortResponse(dv,xmlNode);
				break;
			// These grouping and column actions share the same refresh writer as "Refresh".
			case "Group":
			case "Ungroup":
			case "ChangeGroup":
			case "ColumnChange":
				WriteRefreshResponse(dv,xmlNode);
				break;
			case "ColumnFilter":
				WriteColumnFilterResponse(dv,xmlNode);
				break;
			case "LoadChild":
				LoadChildTables(dv,xmlNode);
				break;
			case "Refresh":
				WriteRefreshResponse(dv,xmlNode);
				break;
			case "LoadSelfRefChild":
				WriteChildRows(dv,xmlNode);
				break;
			case "Custom":
				WriteCustomData();
				break;
			case "RefreshAll":
				WriteStateResponse(dv,xmlNode);
				break;
			case "AddRow":
				RenderTableRows(dv,xmlNode);
				break;
			case "UpdateRow":
				ProcessRowUpdate(dv,xmlNode);
				break;
			case "DeleteRow":
				HandleDeleteRow(dv,xmlNode);
				break;
			case "Export":
				ExportGrid(dv,xmlNode);
				break;
			case "ButtonClick":
				HandleButtonClick(xmlNode);
				break;
			case "ChildTableRefresh":
				ProcessAction(dv,xmlNode);
				break;
				#endregion
		}
	}
	#endregion
	#region 	<子级自循引用数据请求>
	/// <summary>
	/// 子级自循引用数据请求
	/// </summary>
	/// <param name="dv"></param>
	/// <param name="xmlNode"></param>
	internal void WriteChildRows(DataView dv,System.Xml.XmlNode xmlNode)
	{
		// Resolves the table by tblName. A non-root table is bound first using the relNames text.
		// The self-referencing children of MatchedRow are rendered into a CDATA htmlString, with
		// their count given in totalRows.
		NorroRa.WebUI.WebGrid.WebGrid _WebGrid=Grid;
		WebGridTable webGridTable	=	_WebGrid.GetTableByName(xmlNode.Attributes.GetNamedItem("tblName").Value);
		String sHtml = "<norrora.webui.webgrid>";
		sHtml = sHtml + "</norrora.webui.webgrid>"; 

		XmlDocument outXNode=new XmlDocument();

		outXNode.LoadXml(sHtml);
		XmlElement root = outXNode.DocumentElement;
		root.AppendChild(CreateElementWithText(outXNode,"action","LoadSelfRefChild"));
		root.AppendChild(CreateElementWithText(outXNode,"tblName",webGridTable.Name));  
		if(!webGridTable.IsRootTable)
		{
			// "//relNames" searches the whole request document, not only the children of xmlNode.
			XmlNode relName=xmlNode.SelectSingleNode("//relNames");
			String onClick=relName.InnerText;
			BindChildTable(dv, webGridTable, onClick, "");
		}

		// When no row matched, the reply carries no totalRows or htmlString but still reports
		// status Ok.
		if(MatchedRow!=null)
		{
			root.AppendChild(CreateElementWithText(outXNode,"totalRows",MatchedRow.SelfRefChildren.Count.ToString())); 
			#region		 绑定 Rows
			GridRenderer hvw=new GridRenderer(Grid);
			foreach(WebGridRow row in MatchedRow.SelfRefChildren )
			{
				hvw.RenderRow(row);
			}
			#endregion
			outXNode.DocumentElement.AppendChild(CreateCDataElement(outXNode,"htmlString",hvw.Output2));
		}
		root.AppendChild(CreateElementWithText(outXNode,"status","Ok"));
		AppendSelectedObjectScripts(outXNode);

		Grid.Page.Response.Write(outXNode.OuterXml);
	}
	#endregion
	#region		<ButtonClick 数据处理> 	
	/// <summary>
	/// Calls the grid's OnButtonClick for the named table and column and reports its outcome as
	/// XML.
	/// </summary>
	internal void HandleButtonClick(System.Xml.XmlNode xmlNode)
	{
		NorroRa.WebUI.WebGrid.WebGrid _WebGrid=Grid;
		WebGridTable webGridTable	=	_WebGrid.GetTableByName(xmlNode.Attributes.GetNamedItem("tblName").Value);
		WebGridColumn webGridColumn	=	webGridTable.Columns.GetNamedItem(xmlNode.Attributes.GetNamedItem("colName").Value);
		String keyValue	=	xmlNode.Attributes.GetNamedItem("keyValue").Value ;
		// The client sends the literal text "undefined" when it has no key, and that text is
		// mapped to an empty key.
		if(keyValue=="undefined")
		{
			keyValue = "";
		}
		String sHtml = "<norrora.webui.webgrid>";
		sHtml = sHtml + "</norrora.webui.webgrid>"; 
		XmlDocument outXNode=new XmlDocument();
		outXNode.LoadXml(sHtml);
		XmlElement root = outXNode.DocumentElement;
		root.AppendChild(CreateElementWithText(outXNode,"action","ButtonClick"));
		bool isError=false;
		// An exception from the handler becomes status Error with its message, and the
		// selected-object scripts are then left out.
		try{						
			Grid.OnButtonClick(webGridTable,webGridColumn,keyValue);
		}catch(Exception eX)
		{
			isError =true;
			root.AppendChild(CreateElementWithText(outXNode,"status","Error"));
			root.AppendChild(CreateElementWithText(outXNode,"error",eX.Message));
		}
		if(!isError)
		{
			root.AppendChild(CreateElementWithText(outXNode,"status","Ok"));
			AppendSelectedObjectScripts(outXNode);
		}
		Grid.Page.Response.Write(outXNode.OuterXml);
	}

	#endregion
	#region		<custom 数据处理>
	/// <summary>
	/// Echoes Grid.customActionData inside CDATA, so markup in it reaches the client without being
	/// escaped.
	/// </summary>
	internal void WriteCustomData()
	{
		String sHtml = "<norrora.webui.webgrid>";
		sHtml = sHtml + "</norrora.webui.webgrid>"; 
		XmlDocument outXNode=new XmlDocument();
		outXNode.LoadXml(sHtml);
		XmlElement root = outXNode.DocumentElement;
		root.AppendChild(CreateElementWithText(outXNode,"action","Custom"));
		root.AppendChild(CreateElementWithText(outXNode,"status","Ok"));
		root.AppendChild(CreateCDataElement(outXNode,"customData",Grid.customActionData));
		AppendSelectedObjectScripts(outXNode);
		Grid.Page.Response.Write(outXNode.OuterXml);
	}
	#endregion

	#region		<ReportAR 数据处理>
	/// <summary>
	/// Report Active 数据处理函数
	/// </summary>
	/// <param name="dv">DataView</param>
	/// <param name="xmlNode">XML请求节点</param>
	internal void ExportGrid(DataView dv,XmlNode xmlNode)
	{
		// Builds a report file for the named table, lets OnExport veto it, and replies with the
		// file's URL or the error.
		String sHtml = "<norrora.webui.webgrid>";
		sHtml = sHtml + "</norrora.webui.webgrid>"; 

		WebGridTable data	=	Grid.GetTableByName(xmlNode.Attributes.GetNamedItem("tblName").Value);

		XmlDocument outXNode=new XmlDocument();
		outXNode.LoadXml(sHtml);
		XmlElement root = outXNode.DocumentElement;
		root.AppendChild(CreateElementWithText(outXNode,"action","Export")); 
		root.AppendChild(CreateElementWithText(outXNode,"tblName",data.Name)); 

		DataTable dtTm = null;
		// The export works on the table drawn from the grid table's own source.
		dtTm = data.DispatchDataTableFromDataSource() ;

		string sSort="";		
		// For a child table, the relNames text both drives the child binding and later names the
		// active row collection.
		if(!data.IsRootTable)
		{	
			XmlNode xnd = xmlNode.SelectSingleNode("//relNames");
			sSort = xnd.InnerText;
			BindChildTable(dtTm.DefaultView, data, sSort, "");
		}

		string exportFileName="";
		string orientation = xmlNode.Attributes.GetNamedItem("exportOrientation").Value ; 
		XmlNode exportType=xmlNode.Attributes.GetNamedItem("exportType");
		string reportName = exportType.Value;

		// Reports are written under the application's TempReports folder; the report type comes
		// from exportType, lower-cased.
		DynARInfo ar = new DynARInfo(reportName.ToLower(),HttpContext.Current.Server.MapPath("~/TempReports")+"\\");
		ar.IISReportPath="/TempReports/";
		if(ar.ReportType=="xml")
		{
			ar.IsEnableDataFormatString = false;
		}
		// Any orientation other than exactly "Portrait" yields Landscape.
		if(orientation == "Portrait" )
		{
			ar.DynPageOrientation = PageOrientation.Portrait;
		}
		else
		{
			ar.DynPageOrientation = PageOrientation.Landscape;
		}

		GridRenderer reportHander=new GridRenderer(Grid);
		if(data.IsRootTable)
		{
			reportHander.RenderGridTable(data,data.Columns,data.Rows);
		}
		else
		{
			// The last row collection is taken as the active one, tagged with tblSubID "1_0" and
			// named after relNames.
			WebGridRowCollection wrows = (WebGridRowCollection)data.m_oAlWebGridRowCollection[data.m_oAlWebGridRowCollection.Count-1];
			wrows.tblSubID = "1_0";
			wrows.mvarName = sSort;
			data.activeRows = wrows;
			reportHander.RenderGridTable(data,data.Columns,data.activeRows);
		}

		// OnExport may return false to skip CreateReport; through ref it can also supply the file
		// name that is opened below.
		bool isExportEnabled = Grid.OnExport(data,dtTm.DefaultView,ar,ref exportFileName);
		bool _isError=false;
		Exception sEx = null;
		try
		{
			if(isExportEnabled)
			{
				if(data.IsRootTable)
				{
					ar.IsShowParent = false;
					GridReportExporter exporter = new GridReportExporter(Grid,ar);
					exportFileName = exporter.CreateReport();
				}
				else
				{
					GridReportExporter exporter = new GridReportExporter(Grid,data,data.relationNames,ar);
					exportFileName = exporter.CreateReport();
				}
			}
		}
		catch(Exception e)
		{
			_isError=true;
			sEx=e;
		}

		// If the file cannot be opened, outfile stays null and OnExportCompleted gets a null
		// stream; Close then throws, and the empty catch absorbs it.
		Stream outfile=null;
		try
		{
			outfile =File.OpenRead(exportFileName);  
		}
		catch
		{
		}
		Grid.OnExportCompleted(exportFileName,outfile,sEx);
		try
		{
			outfile.Close();
		}
		catch
		{
		}

		if(_isError)
		{
			root.AppendChild(CreateElementWithText(outXNode,"status","Error")); 
			root.AppendChild(CreateElementWithText(outXNode,"error",sEx.Message)); 
		}
		else
		{
			root.AppendChild(CreateElementWithText(outXNode,"status","Ok")); 
			// A root application path "/" becomes "" to avoid a double slash: "/" gives
			// "/TempReports/name", while "/shop" gives "/shop/TempReports/name". A non-null
			// ar.ApplicationPath overrides both.
			string rootPath=System.Web.HttpContext.Current.Request.ApplicationPath;	
			if(rootPath=="/")
			{
				rootPath = "";
			}
			if(ar.ApplicationPath!=null)
			{
				rootPath=ar.ApplicationPath;
			}
			root.AppendChild(CreateElementWithText(outXNode,"outputFile",rootPath+ar.IISReportPath+ar.ReportName)); 
		}

		// Selected-object scripts are appended on both the success path and the error path.
		AppendSelectedObjectScripts(outXNode);
		Grid.Page.Response.Write(outXNode.OuterXml);
	}

	#endregion
}
