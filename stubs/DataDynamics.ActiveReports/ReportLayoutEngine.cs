// Stand-in for DataDynamics ActiveReports' report engine: the work behind ActiveReport.Run(). It walks the
// bound rows, prints the group headers and footers on each change of group value, the detail per row, the
// page header and footer per page (breaking pages when a band does not fit), binds the text boxes to their
// fields and running summaries, raises each section's Format event, and places the text on the pages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports
{
	internal class ReportLayoutEngine
	{
		private readonly ActiveReport report;
		private readonly global::DataDynamics.ActiveReports.Document.Document document = new global::DataDynamics.ActiveReports.Document.Document();
		private readonly Dictionary<TextBox, Summary> summaries = new Dictionary<TextBox, Summary>();
		private Page page;
		private float y;
		private float pageWidth;
		private float pageHeight;
		private float footerReserve;
		private PageFooter pageFooter;
		private PageHeader pageHeader;

		public ReportLayoutEngine(ActiveReport report)
		{
			this.report = report;
		}

		public global::DataDynamics.ActiveReports.Document.Document Run()
		{
			PageSettings settings = report.PageSettings;
			bool landscape = settings.Orientation == PageOrientation.Landscape;
			pageWidth = landscape ? settings.PaperHeight : settings.PaperWidth;
			pageHeight = landscape ? settings.PaperWidth : settings.PaperHeight;

			List<ReportHeader> reportHeaders = report.Sections.OfType<ReportHeader>();
			List<GroupHeader> groupHeaders = report.Sections.OfType<GroupHeader>();
			List<GroupFooter> groupFooters = report.Sections.OfType<GroupFooter>();
			List<Detail> details = report.Sections.OfType<Detail>();
			List<ReportFooter> reportFooters = report.Sections.OfType<ReportFooter>();
			pageHeader = report.Sections.OfType<PageHeader>().Find(s => true);
			pageFooter = report.Sections.OfType<PageFooter>().Find(s => true);
			footerReserve = pageFooter != null && pageFooter.Visible ? DeclaredHeight(pageFooter) : 0f;

			foreach (Section section in report.Sections)
				foreach (ReportControl control in section.Controls)
				{
					TextBox box = control as TextBox;
					if (box != null && box.SummaryType != SummaryType.None && !summaries.ContainsKey(box))
						summaries.Add(box, new Summary());
				}

			report.PageNumber = 0;
			NewPage();
			foreach (ReportHeader header in reportHeaders)
				Print(header, null);

			IList rows = Rows();
			object[] keys = new object[groupHeaders.Count];
			DataRowView previous = null;
			foreach (DataRowView row in rows)
			{
				// The outermost group whose value changed: it and every group inside it restart.
				int level = groupHeaders.Count;
				for (int k = 0; k < groupHeaders.Count; k++)
				{
					object key = Field(row, groupHeaders[k].DataField);
					if (previous == null || !Equals(key, keys[k]))
					{
						level = k;
						break;
					}
				}
				if (previous != null)
					for (int k = groupHeaders.Count - 1; k >= level; k--)
						Print(FooterOf(groupFooters, k), previous);
				for (int k = level; k < groupHeaders.Count; k++)
				{
					keys[k] = Field(row, groupHeaders[k].DataField);
					foreach (KeyValuePair<TextBox, Summary> s in summaries)
						if (s.Key.SummaryType == SummaryType.SubTotal && s.Key.SummaryGroup == groupHeaders[k].Name)
							s.Value.Reset();
					Print(groupHeaders[k], row);
				}
				DataRowView current = row;
				foreach (Detail detail in details)
					Print(detail, row);
				// Counted once the row's detail is on its page, so page totals hold that page's rows.
				foreach (KeyValuePair<TextBox, Summary> s in summaries)
					s.Value.Add(Field(current, s.Key.DataField));
				previous = row;
			}
			if (previous != null)
				for (int k = groupHeaders.Count - 1; k >= 0; k--)
					Print(FooterOf(groupFooters, k), previous);
			foreach (ReportFooter footer in reportFooters)
				Print(footer, previous);
			EndPage();
			return document;
		}

		// Footers are added innermost first, so the footer of header k is counted from the end.
		private static GroupFooter FooterOf(List<GroupFooter> footers, int level)
		{
			int index = footers.Count - 1 - level;
			return index >= 0 && index < footers.Count ? footers[index] : null;
		}

		private IList Rows()
		{
			object source = report.DataSource;
			if (source is DataSet)
			{
				DataSet ds = (DataSet)source;
				source = string.IsNullOrEmpty(report.DataMember) || !ds.Tables.Contains(report.DataMember) ? ds.Tables[0] : ds.Tables[report.DataMember];
			}
			if (source is DataTable)
				source = ((DataTable)source).DefaultView;
			if (source is DataView)
				return (DataView)source;
			return new DataRowView[0];
		}

		private static object Field(DataRowView row, string field)
		{
			if (row == null || string.IsNullOrEmpty(field) || !row.DataView.Table.Columns.Contains(field))
				return null;
			object value = row[field];
			return value == DBNull.Value ? null : value;
		}

		private void NewPage()
		{
			page = new Page();
			page.Width = pageWidth;
			page.Height = pageHeight;
			document.Pages.Add(page);
			report.PageNumber = document.Pages.Count;
			y = report.PageSettings.Margins.Top;
			foreach (KeyValuePair<TextBox, Summary> s in summaries)
				if (s.Key.SummaryType == SummaryType.PageTotal)
					s.Value.Reset();
			if (pageHeader != null)
				Print(pageHeader, null);
		}

		private void EndPage()
		{
			if (pageFooter == null)
				return;
			List<PageItem> items;
			float height = Bind(pageFooter, null, out items);
			if (items != null)
				Place(items, pageHeight - report.PageSettings.Margins.Bottom - Math.Max(height, footerReserve));
		}

		private void Print(Section section, DataRowView row)
		{
			if (section == null)
				return;
			List<PageItem> items;
			float height = Bind(section, row, out items);
			if (items == null)
				return;
			float bottom = pageHeight - report.PageSettings.Margins.Bottom - footerReserve;
			bool atTop = y <= report.PageSettings.Margins.Top + 0.001f;
			if (!(section is PageHeader) && !atTop && y + height > bottom)
			{
				EndPage();
				NewPage();
			}
			Place(items, y);
			y += height;
		}

		// Binds the section's text boxes, raises Format and lays out its visible controls; returns the
		// section's height, with items null when the section is hidden.
		private float Bind(Section section, DataRowView row, out List<PageItem> items)
		{
			foreach (ReportControl control in section.Controls)
			{
				TextBox box = control as TextBox;
				if (box == null)
					continue;
				Summary summary;
				if (summaries.TryGetValue(box, out summary))
					box.Text = Format(summary.Value(box.SummaryFunc), box.OutputFormat);
				else if (!string.IsNullOrEmpty(box.DataField) && row != null)
					box.Text = Format(Field(row, box.DataField), box.OutputFormat);
			}
			section.RaiseFormat();
			items = null;
			if (!section.Visible)
				return 0f;

			items = new List<PageItem>();
			float contentBottom = 0f;
			foreach (ReportControl control in section.Controls)
			{
				if (!control.Visible)
					continue;
				PageItem item = Layout(control);
				items.Add(item);
				contentBottom = Math.Max(contentBottom, item.Top + item.Height);
			}
			if (section.CanGrow && section.CanShrink)
				return contentBottom;
			if (section.CanGrow)
				return Math.Max(section.Height, contentBottom);
			if (section.CanShrink)
				return Math.Min(section.Height, contentBottom);
			return section.Height;
		}

		private static float DeclaredHeight(Section section)
		{
			float bottom = 0f;
			foreach (ReportControl control in section.Controls)
				if (control.Visible)
					bottom = Math.Max(bottom, control.Top + control.Height);
			return Math.Max(section.Height, bottom);
		}

		private void Place(List<PageItem> items, float top)
		{
			foreach (PageItem item in items)
			{
				item.Left += report.PageSettings.Margins.Left;
				item.Top += top;
				page.Items.Add(item);
			}
		}

		private static PageItem Layout(ReportControl control)
		{
			PageItem item = new PageItem();
			item.Left = control.Left;
			item.Top = control.Top;
			item.Width = control.Width;
			Line line = control as Line;
			if (line != null)
			{
				item.IsLine = true;
				item.Width = line.X2 - line.Left;
				item.Height = 0f;
				return item;
			}

			TextControl text = (TextControl)control;
			string style = (text.Style ?? "").Replace(" ", "").ToLowerInvariant();
			Font font = text.Font;
			item.FontName = font.Name;
			item.FontSize = font.SizeInPoints;
			item.Bold = font.Bold || style.Contains("font-weight:bold");
			item.Italic = font.Italic || style.Contains("font-style:italic");
			item.Alignment = text.Alignment;
			if (text.Alignment == TextAlignment.Left && style.Contains("text-align:center"))
				item.Alignment = TextAlignment.Center;
			else if (text.Alignment == TextAlignment.Left && style.Contains("text-align:right"))
				item.Alignment = TextAlignment.Right;

			using (Font drawn = new Font(font, (item.Bold ? FontStyle.Bold : FontStyle.Regular) | (item.Italic ? FontStyle.Italic : FontStyle.Regular)))
			{
				item.LineHeight = Page.Measure("Ag", drawn).Height;
				item.Lines = Wrap(text.Text ?? "", text.MultiLine, text.WordWrap, control.Width, drawn);
			}
			float needed = item.Lines.Length * item.LineHeight;
			TextBox box = control as TextBox;
			bool grow = box == null || box.CanGrow;
			bool shrink = box != null && box.CanShrink;
			item.Height = control.Height;
			if (grow && needed > item.Height) item.Height = needed;
			if (shrink && needed < item.Height) item.Height = needed;
			return item;
		}

		private static string[] Wrap(string text, bool multiLine, bool wordWrap, float width, Font font)
		{
			string[] paragraphs = multiLine ? text.Replace("\r\n", "\n").Split('\n') : new string[] { text.Replace("\r", " ").Replace("\n", " ") };
			List<string> lines = new List<string>();
			foreach (string paragraph in paragraphs)
			{
				if (!wordWrap || width <= 0f || Page.Measure(paragraph, font).Width <= width)
				{
					lines.Add(paragraph);
					continue;
				}
				string current = "";
				foreach (string word in paragraph.Split(' '))
				{
					string candidate = current.Length == 0 ? word : current + " " + word;
					if (current.Length > 0 && Page.Measure(candidate, font).Width > width)
					{
						lines.Add(current);
						current = word;
					}
					else
						current = candidate;
				}
				lines.Add(current);
			}
			return lines.ToArray();
		}

		private static string Format(object value, string format)
		{
			if (value == null)
				return "";
			if (string.IsNullOrEmpty(format))
				return Convert.ToString(value, CultureInfo.CurrentCulture);
			if (format.Contains("{0"))
				return string.Format(CultureInfo.CurrentCulture, format, value);
			IFormattable formattable = value as IFormattable;
			return formattable != null ? formattable.ToString(format, CultureInfo.CurrentCulture) : value.ToString();
		}

		/// <summary>Running sum, count, minimum and maximum of a text box's field.</summary>
		private class Summary
		{
			private decimal sum;
			private int count;
			private int numericCount;
			private object min;
			private object max;

			public void Reset()
			{
				sum = 0m;
				count = numericCount = 0;
				min = max = null;
			}

			public void Add(object value)
			{
				if (value == null)
					return;
				count++;
				if (value is IConvertible && !(value is string) && !(value is DateTime) && !(value is bool) && !(value is char))
				{
					sum += Convert.ToDecimal(value, CultureInfo.InvariantCulture);
					numericCount++;
				}
				if (value is IComparable)
				{
					if (min == null || Compare(value, min) < 0) min = value;
					if (max == null || Compare(value, max) > 0) max = value;
				}
			}

			private static int Compare(object a, object b)
			{
				if (a.GetType() == b.GetType())
					return ((IComparable)a).CompareTo(b);
				return Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(b, CultureInfo.InvariantCulture));
			}

			public object Value(SummaryFunc func)
			{
				switch (func)
				{
					case SummaryFunc.Count: return count;
					case SummaryFunc.Max: return max;
					case SummaryFunc.Min: return min;
					case SummaryFunc.Avg: return numericCount == 0 ? (object)null : sum / numericCount;
					default: return numericCount == 0 ? (object)null : sum;
				}
			}
		}
	}
}
