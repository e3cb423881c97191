// Stand-in for DataDynamics ActiveReports' RTF export (DataDynamics.ActiveReports.Export.Rtf.RtfExport):
// writes the report document as Rich Text, each line of text as a table row with its items as cells.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports.Export.Rtf
{
	public class RtfExport
	{
		private const int TwipsPerInch = 1440;

		public void Export(global::DataDynamics.ActiveReports.Document.Document document, string fileName)
		{
			StringBuilder rtf = new StringBuilder();
			rtf.Append(@"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0\fswiss Arial;}}").AppendLine();
			for (int p = 0; p < document.Pages.Count; p++)
			{
				Page page = document.Pages[p];
				if (p == 0)
					rtf.AppendFormat(CultureInfo.InvariantCulture, @"\paperw{0}\paperh{1}\margl0\margr0\margt0\margb0", Twips(page.Width), Twips(page.Height)).AppendLine();
				else
					rtf.Append(@"\page").AppendLine();
				TableLayout table = new TableLayout(SinglePage(page));
				foreach (var row in table.Pages[0])
				{
					rtf.Append(@"\trowd\trgaph60");
					StringBuilder cells = new StringBuilder();
					float right = 0f;
					foreach (PageItem item in row)
					{
						if (item.Left > right + 0.01f)
						{
							// An empty cell keeps the gap before the item.
							rtf.AppendFormat(CultureInfo.InvariantCulture, @"\cellx{0}", Twips(item.Left));
							cells.Append(@"\pard\intbl\cell ");
						}
						right = Math.Max(item.Left + item.Width, Math.Max(item.Left, right) + 0.05f);
						rtf.AppendFormat(CultureInfo.InvariantCulture, @"\cellx{0}", Twips(right));
						cells.Append(@"\pard\intbl");
						cells.Append(item.Alignment == TextAlignment.Center ? @"\qc" : item.Alignment == TextAlignment.Right ? @"\qr" : @"\ql");
						cells.AppendFormat(CultureInfo.InvariantCulture, @"\fs{0}", (int)Math.Round(item.FontSize * 2));
						cells.Append(item.Bold ? @"\b" : @"\b0").Append(item.Italic ? @"\i " : @"\i0 ");
						cells.Append(Escape(string.Join("\n", item.Lines))).Append(@"\cell ");
					}
					rtf.AppendLine().Append(cells).Append(@"\row").AppendLine();
				}
				rtf.Append(@"\pard").AppendLine();
			}
			rtf.Append('}');
			File.WriteAllText(fileName, rtf.ToString(), Encoding.ASCII);
		}

		private static global::DataDynamics.ActiveReports.Document.Document SinglePage(Page page)
		{
			global::DataDynamics.ActiveReports.Document.Document one = new global::DataDynamics.ActiveReports.Document.Document();
			one.Pages.Add(page);
			return one;
		}

		private static int Twips(float inches)
		{
			return (int)Math.Round(inches * TwipsPerInch);
		}

		private static string Escape(string text)
		{
			StringBuilder escaped = new StringBuilder();
			foreach (char c in text)
			{
				if (c == '\\' || c == '{' || c == '}')
					escaped.Append('\\').Append(c);
				else if (c == '\n')
					escaped.Append(@"\line ");
				else if (c > 127)
					escaped.Append(@"\u").Append(((int)(short)c).ToString(CultureInfo.InvariantCulture)).Append('?');
				else
					escaped.Append(c);
			}
			return escaped.ToString();
		}
	}
}
