// Stand-in for DataDynamics ActiveReports' report controls (Label, TextBox, Line) and the summary enums
// that a TextBox's running totals take.
using System.Drawing;

namespace DataDynamics.ActiveReports
{
	public enum TextAlignment
	{
		Left,
		Center,
		Right
	}

	public enum VerticalTextAlignment
	{
		Top,
		Middle
	}

	public enum SummaryFunc
	{
		Sum,
		Avg,
		Count,
		Max,
		Min
	}

	public enum SummaryRunning
	{
		None,
		Group,
		All
	}

	public enum SummaryType
	{
		None,
		GrandTotal,
		SubTotal,
		PageTotal
	}

	/// <summary>A control placed in a section; positions and sizes are in inches from the section's corner.</summary>
	public abstract class ReportControl
	{
		public string Name { get; set; }
		public float Left { get; set; }
		public float Top { get; set; }
		public float Width { get; set; } = 1f;
		public float Height { get; set; } = 0.2f;
		public bool Visible { get; set; } = true;

		public PointF Location
		{
			get { return new PointF(Left, Top); }
			set { Left = value.X; Top = value.Y; }
		}
	}

	/// <summary>A horizontal rule from Location to X2.</summary>
	public class Line : ReportControl
	{
		public float X2 { get; set; }
	}

	public abstract class TextControl : ReportControl
	{
		private Font font;

		public string Text { get; set; } = "";
		public bool MultiLine { get; set; }
		public bool WordWrap { get; set; }
		/// <summary>CSS-like style text; "font-weight: bold", "font-style: italic" and "text-align" are applied.</summary>
		public string Style { get; set; } = "";
		public TextAlignment Alignment { get; set; }
		public VerticalTextAlignment VerticalAlignment { get; set; }

		public Font Font
		{
			get { return font ?? (font = new Font("Arial", 10f)); }
			set { font = value; }
		}
	}

	public class Label : TextControl
	{
	}

	public class TextBox : TextControl
	{
		public bool CanGrow { get; set; } = true;
		public bool CanShrink { get; set; }
		/// <summary>Field of the bound data row shown in the box.</summary>
		public string DataField { get; set; }
		/// <summary>.NET format of the value, such as "N2" or "{0:d}".</summary>
		public string OutputFormat { get; set; }
		public SummaryFunc SummaryFunc { get; set; }
		public SummaryRunning SummaryRunning { get; set; }
		/// <summary>Name of the group header whose start resets a SubTotal.</summary>
		public string SummaryGroup { get; set; }
		/// <summary>None shows the field's value; the other types show the summary of DataField.</summary>
		public SummaryType SummaryType { get; set; }
	}
}
