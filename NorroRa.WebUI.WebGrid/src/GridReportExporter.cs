/*
 * Exports a grid's data to a file in one of several formats and schedules that file for deletion.
 * CreateReport first resolves the grid's data source into the shared wdataSet field. For every
 * type except xml, it then builds and runs a GridReport over that data. ChangeReport writes the
 * file through a switch on the report type, and the file path is then registered in the ASP.NET
 * cache. That cache entry has an absolute expiry, and its removal callback deletes the file. The
 * static helpers build or normalise report file names from a report type string.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using NorroRa.WebUI.WebGrid;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Text;
using DataDynamics.ActiveReports.Export.Xls;
using DataDynamics.ActiveReports.Export.Html;
using DataDynamics.ActiveReports.Export.Pdf;
using DataDynamics.ActiveReports.Export.Rtf;
using DataDynamics.ActiveReports.Export.Tiff;

//*******************************************************************
/// <summary>
/// GridReportExporter, <b>internal class</b>. 
/// </summary>
//*******************************************************************
internal class GridReportExporter
{
	private WebGrid webGrid;
	private WebGridTable webGridTable;
	/// <summary>
	/// Stays null for xml exports, because CreateReport only builds a report for the other types.
	/// </summary>
	private GridReport report = null;
	private DataSet wdataSet;
	/// <summary>
	/// Handed to GridReport as its parent row filter; it stays null when the two-argument
	/// constructor is used.
	/// </summary>
	private string rowFilter = null;
	private DynARInfo dynReportInfo = null;
	/// <summary>
	/// Set in CreateReport to a delegate targeting DeleteCachedFile, and passed to the cache entry
	/// for the output file.
	/// </summary>
	private System.Web.Caching.CacheItemRemovedCallback cacheItemRemovedCallback = null;

	#region Constructor

	//******************************************************
	/// <summary>
	/// Constructor
	/// </summary>
	//******************************************************				
	public GridReportExporter(WebGrid wGrid, DynARInfo dynARInfo)                    
	{
		webGrid = wGrid;
		dynReportInfo = dynARInfo;      
	}
	
	//******************************************************
	/// <summary>
	/// Constructor
	/// </summary>
	//******************************************************		
	public GridReportExporter(WebGrid wGrid, WebGridTable wTable, string parentRow, DynARInfo dynARInfo)
	{
		webGrid = wGrid;
		webGridTable = wTable;
		rowFilter = parentRow;
		dynReportInfo = dynARInfo;      
	}
	#endregion

	#region Properties
	//******************************************************
	/// <summary>
	/// WebGridTable Object
	/// </summary>
	//******************************************************				
	public WebGridTable ParentTable
	{
		get{ return webGridTable; }
		set{ webGridTable = value; }
	}
	
	//******************************************************
	/// <summary>
	/// Dynamic Report Info Object
	/// </summary>
	//******************************************************				
	public DynARInfo DynInfo
	{                       
		get{ return dynReportInfo; }
		set{ dynReportInfo = value; }
	}

	//******************************************************
	/// <summary>
	/// Report Object
	/// </summary>
	//******************************************************				
	public ActiveReport Report
	{   
		get{ return report; }                    
	}
	#endregion

	#region Private methods

	//******************************************************
	/// <summary>
	/// Get DataSet from Grid Datasource
	/// </summary>
	//******************************************************                
	private void GetDataTable()
	{       			
		// With no DataSource, the grid table's own contents are converted into a new DataTable
		// inside a DataSet named after the grid ID. The table's DataMember is pointed at it so
		// later lookups by DataMember find it.
		if(webGrid.DataSource == null)
		{
			if (webGridTable == null) {webGridTable = webGrid.RootTable;}
			wdataSet = new DataSet(webGrid.ID);
			DataTable dataTable = (DataTable)WGridTableConvertManager.Convert(webGridTable, null, "DataTable", false);
			wdataSet.Tables.Add(dataTable);
			webGridTable.DataMember = dataTable.TableName;
			return;
		}

		if(webGrid.DataSource is DataSet)
		{
			wdataSet = (DataSet)webGrid.DataSource;
			return;
		}

		if(webGrid.DataSource is DataTable)
		{
			// A table that already belongs to a DataSet uses that whole DataSet, so wdataSet may
			// hold other tables too. Otherwise a new DataSet named after the grid ID wraps it.
			wdataSet = ((DataTable)webGrid.DataSource).DataSet;
			if(wdataSet == null)
			{
				wdataSet = new DataSet(webGrid.ID);
				wdataSet.Tables.Add((DataTable)webGrid.DataSource);
			}
			return;
		}

		if(webGrid.DataSource is DataView)
		{
			// Same rule as for a DataTable, applied to the view's underlying table; the view's
			// filter and sort are not carried into the DataSet.
			wdataSet = ((DataView)webGrid.DataSource).Table.DataSet;
			if(wdataSet == null)
			{
				wdataSet = new DataSet(webGrid.ID);
				wdataSet.Tables.Add(((DataView)webGrid.DataSource).Table);
			}
			return;
		}

		// Any other source type is handled only when its type namespace contains "C1". Every other
		// type returns here and leaves wdataSet unchanged.
		string dataSourceNamespace = webGrid.DataSource.GetType().Namespace;
		if (dataSourceNamespace.IndexOf("C1") < 0)
		{
			return;
		}

		DataSetConverter converter = new DataSetConverter();
		object dataSource2do = converter.ResolveDataSet(webGrid.DataSource);
		DataTable dt = null;
		if (dataSource2do is DataTable)
		{
			dt = (DataTable)dataSource2do;
		}
		else if (dataSource2do is DataSet)
		{
			// An empty or null grid DataMember picks the first table; otherwise the table of that
			// name is used.
			if (webGrid.DataMember == "" || webGrid.DataMember == null)
			{
				dt = ((DataSet)dataSource2do).Tables[0];
			}
			else
			{
				dt = ((DataSet)dataSource2do).Tables[webGrid.DataMember];
			}
		}

		// wdataSet takes the resolved table's DataSet, which can itself be null for a standalone
		// table.
		if (dt != null)
		{
			wdataSet = dt.DataSet;
		}
	}

	//******************************************************
	/// <summary>
	/// Export report with type
	/// </summary>
	//******************************************************                
	private string ChangeReport(ActiveReport rpt, string fileName, Hashtable additionalInfo)
	{
		const string excel = "excel";
		const string rtf = "rtf";
		const string text = "text";
		const string html = "html";
		const string pdf = "pdf";
		const string tiff = "tiff";
		const string xml = "xml";

		// The switch matches ReportType exactly as given, whereas the static helpers lower-case it
		// first. An unmatched type writes no file here but still reaches ReportExporter.Change.
		switch(dynReportInfo.ReportType)
		{
			case excel:
				XlsExport xls = new XlsExport();
				xls.Export(rpt.Document, fileName);            
				break;
			case html:
				HtmlExport html1 = new HtmlExport();
				html1.Export(rpt.Document, fileName);
				break;
			case pdf:
				PdfExport pdf1 = new PdfExport();
				pdf1.Export(rpt.Document, fileName);
				break;
			case rtf:
				RtfExport rtf1 = new RtfExport();
				rtf1.Export(rpt.Document, fileName);
				break;
			case text:
				TextExport text1 = new TextExport();
				text1.Export(rpt.Document, fileName);
				break;
			case tiff:
				TiffExport tiffExport = new TiffExport();
				tiffExport.Export(rpt.Document, fileName);
				break;
			case xml:
				ExportXml(fileName, additionalInfo);
				break;
		}
		// Runs after every branch, including xml and unmatched types, with the same file name and
		// additionalInfo.
		ReportExporter.Change(fileName, dynReportInfo.ReportType, additionalInfo);
		return fileName;
	}
	//******************************************************
	/// <summary>
	/// Export XML with type
	/// </summary>
	//******************************************************
	private void ExportXml(string xmlFileName, Hashtable additionalInfo)
	{
		// The output DataSet is named after the grid table's name, which CreateReport passes in
		// under "title".
		DataSet wrDataSet = new DataSet(additionalInfo["title"].ToString());
		Hashtable columnsWithDataFormatString = new Hashtable();            
		// Converts the first table of wdataSet through the grid table's column layout.
		DataTable dataTable = (DataTable)WGridTableConvertManager.Convert(webGridTable, wdataSet.Tables[0], "DataTable", false, true);

		if (dynReportInfo.IsEnableDataFormatString)
		{
			// Maps each grid column with a non-empty DataFormatString to its source column's data
			// type. That type is found through the table's DataMember and the column's DataMember.
			// Two grid columns with the same name would make Hashtable.Add throw.
			foreach (WebGridColumn column in webGridTable.Columns)
			{
				if (column.DataFormatString != null && column.DataFormatString != "")
				{
					Type type = wdataSet.Tables[webGridTable.DataMember].Columns[column.DataMember].DataType;
					columnsWithDataFormatString.Add(column.Name, type);
				}
			}
			Hashtable tableWithDataFormatString = columnsWithDataFormatString;

			if (tableWithDataFormatString.Count > 0)
			{
				WebGridColumn c = null;
				foreach (DataRow dr in dataTable.Rows)
				{
					foreach (DictionaryEntry column in tableWithDataFormatString)
					{
						c = webGridTable.Columns.GetNamedItem(column.Key.ToString());

						if (dr[c.DataMember] == DBNull.Value)
						{
							continue;
						}

						// Converts each value back to its source type, then formats it with the
						// column's pattern. For example, pattern N2 applied to the decimal 3.5
						// gives 3.50 under the current culture. DBNull cells are skipped by the
						// check above.
						dr[c.DataMember] = String.Format("{0:" + c.DataFormatString + "}", Convert.ChangeType(dr[c.DataMember], (Type)column.Value));
					}
				}
				// Marks the rewritten rows as unchanged before the table is added to the output
				// DataSet.
				dataTable.AcceptChanges();
			}
		}

		wrDataSet.Tables.Add(dataTable);

		// FileMode.Create overwrites any existing file at this path.
		Stream stream = new FileStream(xmlFileName, FileMode.Create);
		wrDataSet.WriteXml(stream, XmlWriteMode.IgnoreSchema);
		stream.Close();
	}

	/// <summary>
	/// Removal callback for the cache entry. The cached value is the file path, so the file is
	/// deleted whenever the entry leaves the cache, whatever the removal reason.
	/// </summary>
	protected void DeleteCachedFile(string key, object value, System.Web.Caching.CacheItemRemovedReason reason)
	{
		File.Delete(value.ToString());
	}
	#endregion

	#region Public methods
	//******************************************************
	/// <summary>
	/// Create Report
	/// </summary>
	//******************************************************                
	public string CreateReport()
	{
		// GetDataTable must run first. It fills wdataSet and may set webGridTable, and both are
		// used by GridReport and by ExportXml.
		GetDataTable();
		if (webGridTable == null) {webGridTable = webGrid.RootTable;}
		if (dynReportInfo.ReportType != "xml")
		{
			report = new GridReport(wdataSet, webGridTable, rowFilter, dynReportInfo);
			// The grid is handed the report before Run is called on it.
			webGrid.OnPrepareExportExecute(report);
			report.SetLicense("COMPANY_NAME,LOCATION_NAME,KEY_NUMBER,LICENSE_KEY");
			report.Run();
		}
		
		Hashtable additionalInfo = new Hashtable();
		additionalInfo.Add("title", webGridTable.Name);
		additionalInfo.Add("htmlTitle", dynReportInfo.HtmlTitle);
		
		// The path is ReportPath and ReportName joined directly, so ReportPath must end with its
		// own separator. For xml, report is still null here, and the xml branch of ChangeReport
		// does not read it.
		string rptFileName = ChangeReport(report, dynReportInfo.ReportPath + dynReportInfo.ReportName, additionalInfo);

		cacheItemRemovedCallback = new System.Web.Caching.CacheItemRemovedCallback(DeleteCachedFile);

		System.Web.Caching.Cache cache = System.Web.HttpContext.Current.Cache;
		string key = rptFileName;
		object value = rptFileName;
		System.Web.Caching.CacheDependency dependencies = null;
		DateTime now = DateTime.Now;
		// Sets an absolute expiry DeleteOutputFileTime minutes from now; for example, 30 removes
		// the entry, and with it the file, half an hour after export. The path serves as both key
		// and value, and cache.Add leaves an existing entry with the same key in place.
		DateTime time2 = now.AddMinutes(dynReportInfo.DeleteOutputFileTime);

		cache.Add(key, value, dependencies, time2, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, cacheItemRemovedCallback);


		return rptFileName; 
	}
	#endregion

	#region Public static methods

	//******************************************************
	/// <summary>
	/// Get name of extension report
	/// </summary>
	//******************************************************
	public static string GetReportFileName(string reportType)
	{   			
		string currentExt = "";
		const string excel = "excel";
		const string html = "html";
		const string pdf = "pdf";
		const string rtf = "rtf";
		const string text = "text";
		const string tiff = "tiff";
		const string xml = "xml";
		
		switch(reportType.ToLower())
		{
			case excel:
				currentExt = "xls";
				break;
			case html:
				currentExt = "html";
				break;
			case pdf:
				currentExt = "pdf";
				break;
			case rtf:
				currentExt = "rtf";
				break;
			case text:
				currentExt = "txt";
				break;
			case tiff:
				currentExt = "tif";
				break;
			case xml:
				currentExt = "xml";
				break;
		}
		
		Random randNum = new Random();
		// The name is WGridRpt, then the timestamp prefix, then a random number below 9999, then a
		// dot and the extension. For example, excel gives a name ending in .xls. An unknown type
		// leaves the name ending in a bare dot.
		return "WGridRpt" + GetDatePrefix() + randNum.Next(9999) + "." + currentExt;			           
	}
	
	//******************************************************
	/// <summary>
	/// Check report file name extension
	/// </summary>
	//******************************************************
	public static string CheckReportFileNameExtension(string reportType, string fileName, string customExt)
	{    
		const string excel = "excel";
		const string html = "html";
		const string pdf = "pdf";
		const string rtf = "rtf";
		const string text = "text";
		const string tiff = "tiff";
		const string xml = "xml";

		// Everything from the first dot onward is removed, so a.b.pdf becomes a before the new
		// extension is appended.
		int index = fileName.IndexOf(".");
		int i = -1;
		if (index > i)
		{
			fileName = fileName.Substring(0, fileName.IndexOf("."));
		}
		string ext = "";                        
		switch(reportType.ToLower())
		{
			case excel:
				ext = "xls";
				break;
			case html:
				ext = "html";
				break;
			case pdf:
				ext = "pdf";
				break;
			case rtf:
				ext = "rtf";
				break;
			case text:
				ext = "txt";
				break;
			case tiff:
				ext = "tif";
				break;
			case xml:
				ext = "xml";
				break;
			// Unknown types fall back to customExt. If that is null or empty, the name is returned
			// without any extension.
			default:
				ext = customExt;
				break;
		}
		
		if (ext != "" && ext != null)
		{
			fileName = fileName + "." + ext;
		}
		
		return fileName;
	}
	#endregion

	#region Private static methods
	//******************************************************
	/// <summary>
	/// GetDatePrefix
	/// </summary>
	//******************************************************           
	private static string GetDatePrefix()
	{            
		// Day, month, two-digit year, hour, minute and second, so two calls within the same second
		// give the same prefix.
		string tempStr = DateTime.Now.ToString("ddMMyyHHmmss");            
		return tempStr;
	}
	#endregion

}
