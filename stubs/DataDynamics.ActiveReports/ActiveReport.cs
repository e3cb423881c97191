// Stand-in for DataDynamics ActiveReports' ActiveReport class (an outside report engine that can't be had
// here): holds the page settings, the sections and the bound data, and Run() lays the sections out over
// the data into the report's Document.
using System;
using System.Drawing.Printing;

namespace DataDynamics.ActiveReports
{
	public class ActiveReport
	{
		private readonly PageSettings pageSettings = new PageSettings();
		private readonly SectionCollection sections = new SectionCollection();
		private global::DataDynamics.ActiveReports.Document.Document document = new global::DataDynamics.ActiveReports.Document.Document();
		private string licenseText;

		/// <summary>Width of the report body in inches.</summary>
		public float PrintWidth { get; set; } = 6.5f;

		public PageSettings PageSettings
		{
			get { return pageSettings; }
		}

		/// <summary>A DataView, DataTable or DataSet (table named by DataMember).</summary>
		public object DataSource { get; set; }

		public string DataMember { get; set; }

		public SectionCollection Sections
		{
			get { return sections; }
		}

		/// <summary>Number of the page being laid out (from 1), for Format handlers.</summary>
		public int PageNumber { get; internal set; }

		public global::DataDynamics.ActiveReports.Document.Document Document
		{
			get { return document; }
		}

		/// <summary>Keeps the licence text; the stand-in checks no key.</summary>
		public void SetLicense(string licenseKey)
		{
			licenseText = licenseKey;
		}

		/// <summary>Lays out the sections over the bound data into a new Document.</summary>
		public void Run()
		{
			document = new ReportLayoutEngine(this).Run();
		}
	}

	/// <summary>Paper, margins and orientation of the report's pages (sizes in inches).</summary>
	public class PageSettings
	{
		public PaperKind PaperKind { get; set; } = PaperKind.Letter;

		public global::DataDynamics.ActiveReports.Document.Margins Margins { get; set; } = new global::DataDynamics.ActiveReports.Document.Margins(1f, 1f, 1f, 1f);

		public global::DataDynamics.ActiveReports.Document.PageOrientation Orientation { get; set; }

		/// <summary>Width of the paper in inches, as for a portrait page.</summary>
		public float PaperWidth
		{
			get { return PaperSize().Width; }
		}

		/// <summary>Height of the paper in inches, as for a portrait page.</summary>
		public float PaperHeight
		{
			get { return PaperSize().Height; }
		}

		private System.Drawing.SizeF PaperSize()
		{
			switch (PaperKind)
			{
				case PaperKind.A3: return new System.Drawing.SizeF(11.69f, 16.54f);
				case PaperKind.A4: return new System.Drawing.SizeF(8.27f, 11.69f);
				case PaperKind.A5: return new System.Drawing.SizeF(5.83f, 8.27f);
				case PaperKind.B5: return new System.Drawing.SizeF(7.17f, 10.12f);
				case PaperKind.Legal: return new System.Drawing.SizeF(8.5f, 14f);
				case PaperKind.Executive: return new System.Drawing.SizeF(7.25f, 10.5f);
				case PaperKind.Tabloid: return new System.Drawing.SizeF(11f, 17f);
				default: return new System.Drawing.SizeF(8.5f, 11f);
			}
		}
	}
}
