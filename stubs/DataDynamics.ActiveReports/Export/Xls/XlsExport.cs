// Stand-in for DataDynamics ActiveReports' Excel export (DataDynamics.ActiveReports.Export.Xls.XlsExport):
// writes the report document as an Excel XML Spreadsheet (SpreadsheetML 2003) workbook, one row per line
// of text, numbers as numbers.
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports.Export.Xls
{
	public class XlsExport
	{
		private const string SpreadsheetNamespace = "urn:schemas-microsoft-com:office:spreadsheet";

		public void Export(global::DataDynamics.ActiveReports.Document.Document document, string fileName)
		{
			TableLayout table = new TableLayout(document);
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.Encoding = new UTF8Encoding(false);
			using (XmlWriter xml = XmlWriter.Create(fileName, settings))
			{
				xml.WriteStartDocument();
				xml.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
				xml.WriteStartElement("Workbook", SpreadsheetNamespace);
				xml.WriteAttributeString("xmlns", "ss", null, SpreadsheetNamespace);
				xml.WriteStartElement("Styles", SpreadsheetNamespace);
				xml.WriteStartElement("Style", SpreadsheetNamespace);
				xml.WriteAttributeString("ID", SpreadsheetNamespace, "b");
				xml.WriteStartElement("Font", SpreadsheetNamespace);
				xml.WriteAttributeString("Bold", SpreadsheetNamespace, "1");
				xml.WriteEndElement();
				xml.WriteEndElement();
				xml.WriteEndElement();
				xml.WriteStartElement("Worksheet", SpreadsheetNamespace);
				xml.WriteAttributeString("Name", SpreadsheetNamespace, "Sheet1");
				xml.WriteStartElement("Table", SpreadsheetNamespace);
				for (int i = 0; i < table.ColumnStarts.Count; i++)
				{
					xml.WriteStartElement("Column", SpreadsheetNamespace);
					xml.WriteAttributeString("Width", SpreadsheetNamespace, (table.ColumnWidth(i) * 72f).ToString("0.##", CultureInfo.InvariantCulture));
					xml.WriteEndElement();
				}
				foreach (var rows in table.Pages)
					foreach (var row in rows)
					{
						xml.WriteStartElement("Row", SpreadsheetNamespace);
						foreach (var cell in table.Cells(row))
						{
							xml.WriteStartElement("Cell", SpreadsheetNamespace);
							xml.WriteAttributeString("Index", SpreadsheetNamespace, (cell.Item1 + 1).ToString(CultureInfo.InvariantCulture));
							if (cell.Item2 > 1)
								xml.WriteAttributeString("MergeAcross", SpreadsheetNamespace, (cell.Item2 - 1).ToString(CultureInfo.InvariantCulture));
							if (cell.Item3.Bold)
								xml.WriteAttributeString("StyleID", SpreadsheetNamespace, "b");
							string text = cell.Item3.Text;
							double number;
							bool isNumber = double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
							xml.WriteStartElement("Data", SpreadsheetNamespace);
							xml.WriteAttributeString("Type", SpreadsheetNamespace, isNumber ? "Number" : "String");
							xml.WriteString(isNumber ? number.ToString("R", CultureInfo.InvariantCulture) : text);
							xml.WriteEndElement();
							xml.WriteEndElement();
						}
						xml.WriteEndElement();
					}
				xml.WriteEndElement();
				xml.WriteEndElement();
				xml.WriteEndElement();
				xml.WriteEndDocument();
			}
		}
	}
}
