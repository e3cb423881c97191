/*
 * Holds the page, font, caption, path and format settings for one exported grid report. The
 * constructor sets the type first, then the folder, then asks GridReportExporter for a file name
 * built from that type. The ReportName, ReportType and ReportTypeExtension setters each pass the
 * stored name through GridReportExporter.CheckReportFileNameExtension with the current type and
 * extension, so whichever of the three is changed last, the name is re-checked against the other
 * two.
 */
using System;
using System.Drawing.Printing;

namespace NorroRa.WebUI.WebGrid
{
	public class DynARInfo
	{
		/// <summary>
		/// Settings for a report of the given type written into the given folder, under a new
		/// time-stamped file name with that type's extension.
		/// </summary>
		public DynARInfo(string reportType, string reportPath)
		{
			ReportType = reportType;
			ReportPath = reportPath;
			// Runs after ReportType is set, so the generated name and the extension check both see
			// the lower-cased type.
			ReportName = GridReportExporter.GetReportFileName(ReportType);
		}

		public PaperKind DynPaperKind = PaperKind.A4;
		public PageOrientation DynPageOrientation = PageOrientation.Portrait;
		public Margins DynMargins = new Margins(1, 1, 1, 1);
	
		private DynARFonts fonts = new DynARFonts(null, null, null, null, null, null, null, null, null);
		public DynARFonts DynFonts
		{
			get {return fonts;}
			set {fonts = value.Equals(null) ? new DynARFonts(null, null, null, null, null, null, null, null, null) : value;}
		}

		public string ReportPath = "";
		public string IISReportPath = "";
		public string ApplicationPath = "";
		public int 				DeleteOutputFileTime = 10;
		public DynRptCaptions DynReportCaptions = new DynRptCaptions(null, null, null, null, null);
	
		public string HtmlTitle = "Dynamic Report - Grid - .NET";

		private string reportName = "";
		public string ReportName
		{
			get {return reportName;}
			// The check reads the current type and extension fields, which is why ReportType
			// should be set before a name is assigned.
			set {reportName = GridReportExporter.CheckReportFileNameExtension(ReportType, value, reportTypeExtension);}
		}

		private string reportType = "Html";
		public string ReportType
		{
			get {return reportType;}
			set
			{
				// Lower-cased so type comparisons do not depend on case; a null value throws here.
				reportType = value.ToLower();
				// Re-checks the name already stored against the new type, rather than waiting for
				// the next name assignment.
				reportName = GridReportExporter.CheckReportFileNameExtension(reportType, reportName, reportTypeExtension);
			}
		}

		private string reportTypeExtension;
		public string ReportTypeExtension
		{
			get { return reportTypeExtension; }
			set
			{
				reportTypeExtension = value.ToLower();
				reportName = GridReportExporter.CheckReportFileNameExtension(reportType, reportName, reportTypeExtension);
			}
		}
		
		/// <summary>
		/// Maps the type, compared in lower case, to a ReportFormatFlags member; any unlisted type
		/// falls to Other_Format.
		/// </summary>
		private bool IsFormatSupported(string reportType)
		{
			switch (reportType.ToLower())
			{
				case ("excel") :
					return ReportFormatFlags.Excel;

				case("text") :
					return ReportFormatFlags.Text;

				case "html" :
					return ReportFormatFlags.Html;

				case "rtf" :
					return ReportFormatFlags.Rtf;

				case "pdf" :
					return ReportFormatFlags.Pdf;

				case "xml" :
					return ReportFormatFlags.Xml;

				case "tiff" :
					return ReportFormatFlags.Tiff;

				default :
					return ReportFormatFlags.Other_Format;
			}
		}

		public bool IsShowParent = false;
		public bool IsAlwaysShowTotalPage = false;
		public bool IsAlwaysShowTime = false;
		public bool IsEnableDataFormatString = false;
		
		private bool disablePaging = false;
		public bool DisablePaging
		{
			get { return disablePaging; }
			set { disablePaging = value; }
		}
		
	}
}
