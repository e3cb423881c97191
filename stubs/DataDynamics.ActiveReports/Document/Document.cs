// Stand-in for DataDynamics ActiveReports' report document model (DataDynamics.ActiveReports.Document):
// the laid-out pages with their text and rules, page margins and orientation, and text measuring.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DataDynamics.ActiveReports.Document
{
	public enum PageOrientation
	{
		Default,
		Landscape,
		Portrait
	}

	/// <summary>Page margins in inches.</summary>
	public class Margins
	{
		public float Left { get; set; }
		public float Top { get; set; }
		public float Right { get; set; }
		public float Bottom { get; set; }

		public Margins(float left, float top, float right, float bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}
	}

	/// <summary>The pages that ActiveReport.Run laid out.</summary>
	public class Document
	{
		internal readonly List<Page> Pages = new List<Page>();
	}

	/// <summary>One laid-out page (sizes in inches); also measures text in its Font.</summary>
	public class Page
	{
		private static readonly object measureLock = new object();
		private static Graphics measureGraphics;

		internal float Width = 8.5f;
		internal float Height = 11f;
		internal readonly List<PageItem> Items = new List<PageItem>();

		public Page()
		{
			Font = new Font("Arial", 10f);
		}

		public Font Font { get; set; }

		/// <summary>Size of the text in inches when drawn in Font on one line.</summary>
		public SizeF MeasureText(string text)
		{
			return Measure(text, Font);
		}

		internal static SizeF Measure(string text, Font font)
		{
			lock (measureLock)
			{
				if (measureGraphics == null)
					measureGraphics = Graphics.FromImage(new Bitmap(1, 1));
				SizeF size = measureGraphics.MeasureString(text ?? "", font, PointF.Empty, StringFormat.GenericTypographic);
				return new SizeF(size.Width / measureGraphics.DpiX, font.GetHeight(measureGraphics) / measureGraphics.DpiY);
			}
		}
	}

	/// <summary>A piece of text (already broken into lines) or a horizontal rule, placed on a page in inches.</summary>
	internal class PageItem
	{
		public bool IsLine;
		public float Left;
		public float Top;
		public float Width;
		public float Height;
		public float LineHeight;
		public string[] Lines = new string[0];
		public string FontName = "Arial";
		public float FontSize = 10f;
		public bool Bold;
		public bool Italic;
		public TextAlignment Alignment;

		public string Text
		{
			get { return string.Join(" ", Lines); }
		}
	}
}
