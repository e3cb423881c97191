// Stand-in for DataDynamics ActiveReports' PDF export (DataDynamics.ActiveReports.Export.Pdf.PdfExport):
// writes the report document as a plain PDF 1.4 file, one page per report page, the text in the standard
// Helvetica fonts (WinAnsi) and the rules as lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports.Export.Pdf
{
	public class PdfExport
	{
		private const float PointsPerInch = 72f;
		private static readonly string[] FontNames = { "Helvetica", "Helvetica-Bold", "Helvetica-Oblique", "Helvetica-BoldOblique" };

		public void Export(global::DataDynamics.ActiveReports.Document.Document document, string fileName)
		{
			// Objects: 1 catalog, 2 page tree, 3-6 fonts, then a page and its content per report page.
			List<string> objects = new List<string>();
			objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
			StringBuilder kids = new StringBuilder();
			for (int p = 0; p < document.Pages.Count; p++)
				kids.AppendFormat("{0} 0 R ", 7 + 2 * p);
			objects.Add(string.Format("<< /Type /Pages /Kids [{0}] /Count {1} >>", kids.ToString().Trim(), document.Pages.Count));
			foreach (string font in FontNames)
				objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /" + font + " /Encoding /WinAnsiEncoding >>");
			for (int p = 0; p < document.Pages.Count; p++)
			{
				Page page = document.Pages[p];
				string content = Content(page);
				objects.Add(string.Format(CultureInfo.InvariantCulture,
					"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /Font << /F1 3 0 R /F2 4 0 R /F3 5 0 R /F4 6 0 R >> >> /Contents {2} 0 R >>",
					page.Width * PointsPerInch, page.Height * PointsPerInch, 8 + 2 * p));
				objects.Add("<< /Length " + Latin1(content).Length + " >>\nstream\n" + content + "\nendstream");
			}

			using (MemoryStream pdf = new MemoryStream())
			{
				List<long> offsets = new List<long>();
				Write(pdf, "%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
				for (int i = 0; i < objects.Count; i++)
				{
					offsets.Add(pdf.Position);
					Write(pdf, (i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
				}
				long xref = pdf.Position;
				StringBuilder table = new StringBuilder();
				table.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
				foreach (long offset in offsets)
					table.Append(offset.ToString("0000000000", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
				table.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
				Write(pdf, table.ToString());
				File.WriteAllBytes(fileName, pdf.ToArray());
			}
		}

		private static string Content(Page page)
		{
			StringBuilder content = new StringBuilder();
			foreach (PageItem item in page.Items)
			{
				if (item.IsLine)
				{
					float y = (page.Height - item.Top) * PointsPerInch;
					content.AppendFormat(CultureInfo.InvariantCulture, "0.5 w {0:0.##} {1:0.##} m {2:0.##} {1:0.##} l S\n",
						item.Left * PointsPerInch, y, (item.Left + item.Width) * PointsPerInch);
					continue;
				}
				int font = 1 + (item.Bold ? 1 : 0) + (item.Italic ? 2 : 0);
				for (int i = 0; i < item.Lines.Length; i++)
				{
					if (item.Lines[i].Length == 0)
						continue;
					float x = item.Left;
					// Helvetica averages about half an em a character, enough to center or right-align.
					float width = item.Lines[i].Length * item.FontSize * 0.5f / PointsPerInch;
					if (item.Alignment == TextAlignment.Center)
						x += Math.Max(0f, (item.Width - width) / 2f);
					else if (item.Alignment == TextAlignment.Right)
						x += Math.Max(0f, item.Width - width);
					float baseline = page.Height - item.Top - item.LineHeight * i - item.LineHeight * 0.8f;
					content.AppendFormat(CultureInfo.InvariantCulture, "BT /F{0} {1:0.##} Tf {2:0.##} {3:0.##} Td ({4}) Tj ET\n",
						font, item.FontSize, x * PointsPerInch, baseline * PointsPerInch, Escape(item.Lines[i]));
				}
			}
			return content.ToString();
		}

		private static string Escape(string text)
		{
			StringBuilder escaped = new StringBuilder();
			foreach (char c in text)
			{
				if (c == '\\' || c == '(' || c == ')')
					escaped.Append('\\').Append(c);
				else if (c > 255 || c < 32)
					escaped.Append('?');
				else
					escaped.Append(c);
			}
			return escaped.ToString();
		}

		private static byte[] Latin1(string text)
		{
			byte[] bytes = new byte[text.Length];
			for (int i = 0; i < text.Length; i++)
				bytes[i] = (byte)text[i];
			return bytes;
		}

		private static void Write(Stream stream, string text)
		{
			byte[] bytes = Latin1(text);
			stream.Write(bytes, 0, bytes.Length);
		}
	}
}
