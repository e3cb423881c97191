// Stand-in for DataDynamics ActiveReports' text export (DataDynamics.ActiveReports.Export.Text.TextExport):
// writes the report document as plain text, each item at its column (12 characters an inch).
using System;
using System.IO;
using System.Text;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports.Export.Text
{
	public class TextExport
	{
		private const float CharactersPerInch = 12f;

		public void Export(global::DataDynamics.ActiveReports.Document.Document document, string fileName)
		{
			TableLayout table = new TableLayout(document);
			StringBuilder text = new StringBuilder();
			for (int p = 0; p < table.Pages.Count; p++)
			{
				if (p > 0)
					text.Append('\f').AppendLine();
				foreach (var row in table.Pages[p])
				{
					int count = 0;
					foreach (PageItem item in row)
						count = Math.Max(count, item.Lines.Length);
					for (int i = 0; i < count; i++)
					{
						StringBuilder line = new StringBuilder();
						foreach (PageItem item in row)
						{
							string part = i < item.Lines.Length ? item.Lines[i] : "";
							int width = (int)Math.Round(item.Width * CharactersPerInch);
							int column = (int)Math.Round(item.Left * CharactersPerInch);
							if (item.Alignment == TextAlignment.Center)
								column += Math.Max(0, (width - part.Length) / 2);
							else if (item.Alignment == TextAlignment.Right)
								column += Math.Max(0, width - part.Length);
							if (part.Length == 0)
								continue;
							if (line.Length > 0 && line.Length >= column)
								line.Append(' ');
							line.Append(' ', Math.Max(0, column - line.Length));
							line.Append(part);
						}
						text.AppendLine(line.ToString().TrimEnd());
					}
				}
			}
			File.WriteAllText(fileName, text.ToString(), new UTF8Encoding(false));
		}
	}
}
