/*
 * Turns web style objects into inline CSS declaration text and writes indented text to an
 * HtmlTextWriter. Render stores the output writer, and every Write method depends on it, so Render
 * must run before any of them. Indent and Unindent adjust a shared level that WriteIndentation
 * turns into repeated tab strings. BuildStyleCss walks one style and appends a declaration for
 * each property that is set, calling BuildFontStyle, BuildMarginStyle, BuildPaddingStyle,
 * ToCssBorderStyle and tohex for the parts that need conversion. Each declaration is followed by
 * the caller's separator, so one builder can produce single-line or multi-line CSS.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using NorroRa.WebUI.WebGrid;
using Cursors = NorroRa.WebUI.WebGrid.WebGridCursor;

	#region Renderer
	internal abstract partial class CssStyleWriter {
		/// <summary>
		/// Stays null until Render assigns it; the Write methods use it without a null check.
		/// </summary>
		public System.Web.UI.HtmlTextWriter writer = null;

		/// <summary>
		/// Number of indentString copies that WriteIndentation emits before a line; it changes only
		/// through Indent and Unindent.
		/// </summary>
		internal int indentLevel = 0;
		internal string indentString = "\t";

		public int Indentation {
			get { return indentation; }
			set { indentation = value; }
		}
		/// <summary>
		/// Step multiplied by the level in BuildMarginLeft; the default of 3 gives level 2 a margin
		/// of 6.
		/// </summary>
		private int indentation = 3;

		internal bool DisableStyles {
			get { return disableStyles; }
			set { disableStyles = value; }
		}
		private bool disableStyles = false;

		public string newLine = "\r\n";


		/// <summary>
		/// Only stores the writer; it produces no output itself.
		/// </summary>
		public void Render(HtmlTextWriter output) {
			this.writer = output;
		}

		internal void WriteIndented(string text) {
			WriteIndentation(); writer.Write(text);
		}

		internal void Write2(string text) {
			writer.Write(text);
		}
		internal void WriteLine(string text) {
			// Ends the line with the writer's own NewLine value.
			writer.Write(text); writer.Write( writer.NewLine );
		}
		internal void WriteLine() {
			writer.Write( writer.NewLine );
		}
		internal void WriteIndentedLine(string text) {
			WriteIndentation(); WriteLine(text);
		}

		internal void Indent() { indentLevel++; }

		/// <summary>
		/// Has no lower bound; a negative level makes WriteIndentation's loop run zero times, so no
		/// indentation is written.
		/// </summary>
		internal void Unindent() { indentLevel--; }

		internal void WriteIndentation(){
			for (int i = 0; i < indentLevel; i++)
				writer.Write(indentString);
		}

		protected string BuildMarginLeft(int level) {
			// For level 2 and the default Indentation of 3, this gives "margin-left:6;" with no
			// unit appended.
			int margin = level * Indentation;
			StringBuilder sb = new StringBuilder();
			// When Indentation is zero or negative, the result is an empty string whatever the
			// level.
			if (Indentation > 0) {
				sb.Append("margin-left:").Append(margin.ToString()).Append(";");
			}
			return sb.ToString();
		}

		protected string BuildStyleCss(WebStyle style, string separator) {
			StringBuilder sb = new StringBuilder();
			// A null style yields an empty string rather than an exception.
			if (style != null) {
				if (!style.IsFontEmpty()) {
					sb.Append(BuildFontStyle(style.Font, separator));
				}
				if (style.BackColor != System.Drawing.Color.Empty) {
					// Both Empty and Transparent colours are skipped, so no background declaration
					// is written for either.
					if (!style.BackColor.Equals(System.Drawing.Color.Transparent)) {
						// The alpha byte is dropped, so a half-transparent red is written as a
						// fully opaque red.
						string backColor = tohex(style.BackColor.ToArgb());
						sb.Append(" background:#"); sb.Append(backColor);
						sb.Append(";");
						sb.Append(separator);
					}
				}
				if (style.BorderColor != System.Drawing.Color.Empty) {
					if (!style.BorderColor.Equals(System.Drawing.Color.Transparent)) {
						int borderArgb = style.BorderColor.ToArgb();
						string borderColor = tohex(borderArgb);
						sb.Append(" border-color:#"); sb.Append(borderColor); sb.Append(";");
						sb.Append(separator);
					}
				}
				if (style.ForeColor != System.Drawing.Color.Empty) {
					if (!style.ForeColor.Equals(System.Drawing.Color.Transparent)) {
						int foreArgb = style.ForeColor.ToArgb();
						string foreColor = tohex(foreArgb);
						sb.Append(" color:#"); sb.Append(foreColor);
						sb.Append(";");
						sb.Append(separator);
					}
				}
				// NotSet is filtered out here, so ToCssBorderStyle's empty result for NotSet is
				// never appended.
				if (style.BorderStyle != BorderStyle.NotSet) {
					string borderStyle = ToCssBorderStyle(style.BorderStyle);
					sb.Append(" border-style:"); sb.Append(borderStyle); sb.Append(";");
					sb.Append(separator);
				}
				if (style.BorderWidth != Unit.Empty) {
					sb.Append(" border-width:"); sb.Append(style.BorderWidth.ToString()); sb.Append(";");
					sb.Append(separator);
				}
				if (style.Width != Unit.Empty) { sb.Append(" width:").Append(style.Width.ToString()); sb.Append(";"); sb.Append(separator); }
				if (style.Height != Unit.Empty) { sb.Append(" height:").Append(style.Height.ToString()); sb.Append(";"); sb.Append(separator); }
				if (!style.Margin.IsEmpty()) { sb.Append(BuildMarginStyle(style.Margin)); sb.Append(separator); }
				if (!style.Padding.IsEmpty()) { sb.Append(BuildPaddingStyle(style.Padding)); sb.Append(separator); }
				if (style.Cursor != Cursors.Auto) { 
					// The enum member name is written as the CSS keyword.
					sb.Append(" cursor:"); sb.Append(style.Cursor.ToString());
					sb.Append(";");
					sb.Append(separator);
				}
				if (style.BackgroundImage != null) { if (style.BackgroundImage.Length > 0) { sb.Append(" background-image:url(").Append(style.BackgroundImage); sb.Append(");"); sb.Append(separator); } }
				// Each semicolon-separated piece is written back with its own semicolon; a
				// trailing semicolon in the input produces an extra empty piece and a lone " ;".
				if (style.CustomRules != null && style.CustomRules.Length > 0) {
					char[] separators = new char[]{ ';' };
					string[] rules = style.CustomRules.Split( separators );
					foreach (string rule in rules)
						sb.Append(" ").Append(rule).Append(";").Append(separator);
				}
			}
			return sb.ToString();
		}

		protected string BuildMarginStyle(Margin margin) {
			if (margin == null) return "";
			// Guards against a bare " margin:;" when no side is set.
			if (margin.IsEmpty()) return "";
			StringBuilder sb = new StringBuilder();
			sb.Append(" margin:");
			// Sides are appended in Top, Right, Bottom, Left order, and unset sides are skipped,
			// so values shift: Top 1px with Left 2px gives " margin:1px 2px ;", which CSS reads as
			// the shorthand for vertical and horizontal.
			if (margin.Top != Unit.Empty) {
				sb.Append(margin.Top.ToString()); sb.Append(" ");
			}
			if (margin.Right != Unit.Empty) {
				sb.Append(margin.Right.ToString()); sb.Append(" ");
			}
			if (margin.Bottom != Unit.Empty) {
				sb.Append(margin.Bottom.ToString()); sb.Append(" ");
			}
			if (margin.Left != Unit.Empty) {
				sb.Append(margin.Left.ToString()); sb.Append(" ");
			}
			sb.Append(";");
			return sb.ToString();
		}

		protected string BuildPaddingStyle(Padding padding) {
			StringBuilder sb = new StringBuilder();
			// The padding shorthand follows the same skip-and-shift rule as BuildMarginStyle.
			if (padding == null) return "";
			if (padding.IsEmpty()) return "";
			sb.Append(" padding:");
			if (padding.Top != Unit.Empty) {
				sb.Append(padding.Top.ToString()); sb.Append(" ");
			}
			if (padding.Right != Unit.Empty) {
				sb.Append(padding.Right.ToString()); sb.Append(" ");
			}
			if (padding.Bottom != Unit.Empty) {
				sb.Append(padding.Bottom.ToString()); sb.Append(" ");
			}
			if (padding.Left != Unit.Empty) {
				sb.Append(padding.Left.ToString()); sb.Append(" ");
			}
			sb.Append(";");
			return sb.ToString();
		}


		/// <summary>
		/// The font argument must not be null, because its Name is read before any check.
		/// </summary>
		internal string BuildFontStyle(FontInfo font, string separator) {
			string css = "";
			if(font.Name != null) {
				if(font.Name.Length > 0) {
					css = css + " font-family:" + font.Name + "; " + separator;
				}
			}
			if(font.Size != FontUnit.Empty) {
				css = css + " font-size:" + font.Size + "; " + separator;
			}
			// A weight declaration is always written, so a non-bold font forces "normal" instead
			// of inheriting.
			if(font.Bold) {
				css = css + " font-weight:bold; " + separator;
			} else {
				css = css + " font-weight:normal;" + separator;
			}
			if(font.Italic) {
				css = css + " font-style:italic;" + separator;
			}
			// All active decorations are combined into one declaration, in underline, overline,
			// line-through order, because separate text-decoration declarations would override
			// each other.
			if( ( font.Overline == true ) || ( font.Strikeout == true ) ||( font.Underline == true ) ) {
				css = css + " text-decoration:" ;
				if(font.Underline) {
					css = css + " underline";
				}
				if(font.Overline) {
					css = css + " overline";
				}
				if(font.Strikeout) {
					css = css + " line-through";
				}
				css = css + ";";
				css = css + separator;
			}
			return css;
		}

		protected string ToCssBorderStyle(BorderStyle borderStyle) {
			switch (borderStyle) {
				case BorderStyle.NotSet:
					return "";
				case BorderStyle.Dashed:
					return "dashed";
				case BorderStyle.Dotted:
					return "dotted";
				case BorderStyle.Double:
					return "double";
				case BorderStyle.Groove:
					return "groove";
				case BorderStyle.Inset:
					return "inset";
				case BorderStyle.None:
					return "none";
				case BorderStyle.Outset:
					return "outset";
				case BorderStyle.Ridge:
					return "ridge";
				case BorderStyle.Solid:
					return "solid";
				// Unknown values map to an empty keyword.
				default:
					return "";
			}
		}


	
		/// <summary>
		/// The six hex digits (RRGGBB) of a colour's ARGB value.
		/// </summary>
		protected string tohex(int value)
		{
			// Color.Red has ARGB 0xFFFF0000; masking keeps 0xFF0000, and "X6" pads it to "FF0000".
			return (value & 0xFFFFFF).ToString("X6");
		}
}
	#endregion


