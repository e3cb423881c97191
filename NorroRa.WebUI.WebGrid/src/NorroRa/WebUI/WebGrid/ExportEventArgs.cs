/*
 * Passes the grid table, its data source and the report settings to handlers before an export. The
 * constructor is internal, so only this assembly raises it; OutputFileName is the only writable
 * member and starts null.
 */
namespace NorroRa.WebUI.WebGrid
{
	public class ExportEventArgs : BaseEventArgs
	{
		private object dataSource = null;
		private WebGridTable table = null;
		private DynARInfo reportInfo;
		private string outputFileName = null;

		internal ExportEventArgs(WebGridTable table, object dataSource, DynARInfo reportInfo)
			: base()
		{
			this.dataSource = dataSource;
			this.table = table;	
			this.reportInfo = reportInfo;		
		}

		public object DataSource
		{
			get {return dataSource;}
		}

		public WebGridTable Table
		{
			get {return table;}
		}

		public DynARInfo ReportInfo
		{
			get {return reportInfo;}
		}

		public string OutputFileName
		{
			get {return outputFileName;}
			set {outputFileName = value;}
		}

	}
}
