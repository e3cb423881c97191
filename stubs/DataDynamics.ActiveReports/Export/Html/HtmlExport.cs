// Stand-in for DataDynamics ActiveReports' HTML export (DataDynamics.ActiveReports.Export.Html.HtmlExport):
// writes the report document as an HTML page with one table per report page.
using System.IO;
using System.Net;
using System.Text;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports.Export.Html
{
	public class HtmlExport
	{
		public void Export(global::DataDynamics.ActiveReports.Document.Document document, string fileName)
		{
			TableLayout table = new TableLayout(document);
			StringBuilder html = new StringBuilder();
			html.Append("<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"utf-8\">\n<title>ActiveReports Document</title>\n");
			html.Append("<style>table{border-collapse:collapse;margin-bottom:2em}td{padding:1px 3px;vertical-align:top}</style>\n</head>\n<body>\n");
			foreach (var rows in table.Pages)
			{
				html.Append("<table>\n<colgroup>");
				for (int i = 0; i < table.ColumnStarts.Count; i++)
					html.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "<col style=\"width:{0:0.##}in\">", table.ColumnWidth(i));
				html.Append("</colgroup>\n");
				foreach (var row in rows)
				{
					html.Append("<tr>");
					int column = 0;
					foreach (var cell in table.Cells(row))
					{
						if (cell.Item1 > column)
							html.AppendFormat("<td colspan=\"{0}\"></td>", cell.Item1 - column);
						PageItem item = cell.Item3;
						string style = (item.Bold ? "font-weight:bold;" : "") + (item.Italic ? "font-style:italic;" : "")
							+ (item.Alignment == TextAlignment.Center ? "text-align:center;" : item.Alignment == TextAlignment.Right ? "text-align:right;" : "");
						html.AppendFormat("<td colspan=\"{0}\"{1}>{2}</td>", cell.Item2, style.Length > 0 ? " style=\"" + style + "\"" : "",
							string.Join("<br>", System.Array.ConvertAll(item.Lines, WebUtility.HtmlEncode)));
						column = cell.Item1 + cell.Item2;
					}
					html.Append("</tr>\n");
				}
				html.Append("</table>\n");
			}
			html.Append("</body>\n</html>\n");
			File.WriteAllText(fileName, html.ToString(), new UTF8Encoding(false));
		}
	}
}
