/*
 * Builds CSS declarations, XML fragments and placeholder grid content for the renderer, writing
 * text through Append into the shared Output buffer, which ClearOutput replaces with an empty one.
 * WriteStyleRule maps a rule name to one CSS declaration taken from a WebGridFormatStyle, and uses
 * BuildBorderValue and WriteBorderSide for the border shorthands. BuildColumns, BuildRows and
 * BuildGroupRows return the root table's real columns and rows when it has any, and otherwise make
 * sample ones filled with fixed text. FormatGroupRowInfo fills a group header template and relies
 * on FormatGroupValue to render the grouped value for its interval.
 */
using System;
using System.Web; 
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Text;
using System.Collections;

using System.Xml.Xsl;
using NorroRa.WebUI.WebGrid;

internal partial class GridRenderer : CssStyleWriter
{
	/// <summary>
	/// builds a client id from the grid id and the given name, replacing spaces
	/// </summary>
	protected string BuildClientId(string name)
	{
		// Example: with Grid.name "my_grid" and name "Row Header", the result is
		// "mygrid-Rowx0020xHeader", because underscores are removed from the grid name and spaces
		// in name become "x0020x".
		string s = name;
		
		s = s.Replace(" ","x0020x");
		return StripUnderscores(Grid.name) + "-"+s;
	}
	protected string StripUnderscores(string text)
	{
		string s = text;
		s = s.Replace("_","");
		return s;
	}
	/// <summary>
	/// Processes the formatting in the given cssstyle object and adds the appropriate style declaration to the specified string builder
	/// </summary>
	protected void WriteStyleRule(WebGridFormatStyle style, string ruleName)
	{
		// The rule-name lookup table is created on the first call and kept in the shared
		// ObjectTables. It maps each supported CSS rule name to the case index used by the switch
		// below.
		if (ObjectTables.Table07 == null)
		{
			ObjectTables.Table07  = new Hashtable(36,.5F); 
			ObjectTables.Table07.Add("font", 0); 
			ObjectTables.Table07.Add("background", 1); 
			ObjectTables.Table07.Add("border", 2); 
			ObjectTables.Table07.Add("border-details", 3); 
			ObjectTables.Table07.Add("border-color", 4); 
			ObjectTables.Table07.Add("color", 5); 
			ObjectTables.Table07.Add("border-style", 6); 
			ObjectTables.Table07.Add("border-width", 7); 
			ObjectTables.Table07.Add("width", 8); 
			ObjectTables.Table07.Add("height", 9); 
			ObjectTables.Table07.Add("margin", 10); 
			ObjectTables.Table07.Add("padding", 11); 
			ObjectTables.Table07.Add("cursor", 12); 
			ObjectTables.Table07.Add("background-image", 13); 
			ObjectTables.Table07.Add("vertical-align", 14); 
			ObjectTables.Table07.Add("text-align", 15); 
			ObjectTables.Table07.Add("gradient", 16); 
		}

		// A null style returns here, after the lookup table has already been built, so nothing is
		// appended.
		if (style == null) 
			return ;
		
		// A null or unknown rule name gives -1, which falls to the default branch and writes the
		// style's custom rules.
		object ruleIndex = ruleName != null ? ObjectTables.Table07[ruleName] : null;
		switch (ruleIndex != null ? (int)ruleIndex : -1)
		{
			case (0): // ruleName == "font"
				if(!style.IsFontEmpty())
				{
					Append(BuildFontStyle(style.Font, ""));
				}
				break; 
			case (1): // ruleName == "background"
				// Three outcomes: an unset color writes nothing, Transparent writes the keyword,
				// and any other color is written as "#" followed by the tohex output.
				if(style.BackColor != System.Drawing.Color.Empty && style.BackColor != System.Drawing.Color.Transparent)
				{
					string backColor = tohex(style.BackColor.ToArgb());
					Append("background:#"); 
					Append(backColor); 
					Append(";");
				}
				else if(style.BackColor == System.Drawing.Color.Transparent)
				{
					Append("background: Transparent;");
				}
				break;
			case (2): // ruleName == "border"
				// An empty string means width, color and style are all unset, so no declaration is
				// written.
				string border = BuildBorderValue(style.BorderWidth,style.BorderColor,style.BorderStyle);
				if(border != "")
				{
					Append("border: ");
					Append(border);
					Append(";");
				}
				break; 
			case (3): // ruleName == "border-details"
				// Each side is written separately, and any part a side leaves unset falls back to
				// the style's overall border width, color or style.
				if(!style.BorderSettings.IsEmpty())
				{
					WriteBorderSide(style,style.BorderSettings.Left,"left");
					WriteBorderSide(style,style.BorderSettings.Top,"top");
					WriteBorderSide(style,style.BorderSettings.Right,"right");
					WriteBorderSide(style,style.BorderSettings.Bottom,"bottom");
				}
				break; 
			case (4): // ruleName == "border-color"
				if(style.BorderColor != System.Drawing.Color.Empty && style.BorderColor != System.Drawing.Color.Transparent)
				{
					string borderColor = tohex(style.BorderColor.ToArgb());
					Append("border-color:#"); 
					Append(borderColor); 
					Append(";");
				}
				break; 
			case (5): // ruleName == "color"
				if(style.ForeColor != System.Drawing.Color.Empty && style.ForeColor != System.Drawing.Color.Transparent)
				{
					string foreColor = tohex(style.ForeColor.ToArgb());
					Append("color:#"); 
					Append(foreColor); 
					Append(";");
				}
				break; 
			case (6): // ruleName == "border-style"
				if(style.BorderStyle != BorderStyle.NotSet)
				{
					string borderStyle = ToCssBorderStyle(style.BorderStyle);
					Append("border-style:"); 
					Append(borderStyle); 
					Append(";");
				}
				break; 
			case (7): // ruleName == "border-width"
				if(style.BorderWidth != Unit.Empty)
				{
					Append("border-width:"); 
					Append(style.BorderWidth.ToString()); 
					Append(";");
				}
				break; 
			case (8): // ruleName == "width"
				if(style.Width != Unit.Empty)
				{
					Append("width:"); 
					Append(style.Width.ToString()); 
					Append(";");
				}
				break; 
			case (9): // ruleName == "height"
				if(style.Height != Unit.Empty)
				{
					Append("height:"); 
					Append(style.Height.ToString()); 
					Append(";");
				}
				break; 
			case (10): // ruleName == "margin"
				Append(BuildMarginStyle(style.Margin));
				break; 
			case (11): // ruleName == "padding"
				Append(BuildPaddingStyle(style.Padding));
				break; 
			case (12): // ruleName == "cursor"
				if(style.Cursor != WebGridCursor.NotSet)
				{
					Append("cursor:"); 
					Append(style.Cursor.ToString()); 
					Append(";");
				}
				break; 
			case (13): // ruleName == "background-image"
				if(style.BackgroundImage != null && style.BackgroundImage.Length>0)
				{
					Append("background-image:url("); 
					Append(style.BackgroundImage);
					Append(");");
				}
				break;
			case (14): // ruleName == "vertical-align"
				if(style.VerticalAlign != VerticalAlign.NotSet)
				{
					// The enum name is lowercased, so VerticalAlign.Middle becomes "middle".
					Append("vertical-align:" + style.VerticalAlign.ToString().ToLower() + ";");
				}
				break; 
			case (15): // ruleName == "text-align"
				if(style.HorizontalAlign != HorizontalAlign.NotSet)
				{
					Append("text-align:" + style.HorizontalAlign.ToString().ToLower() + ";");
				}
				break; 
			case (16): // ruleName == "gradient"
				//In IE you can apply gradient to the background to an element:
				string startColor = "";
				string endColor = "";
				if(style.BackColor != System.Drawing.Color.Empty && style.BackColor != System.Drawing.Color.Transparent)
				{
					string hexColor = tohex(style.BackColor.ToArgb());
					startColor = hexColor;
				}
				else
				{
					startColor = "FFFFFF";
				}
				if(style.BackColor2 != System.Drawing.Color.Empty && style.BackColor2 != System.Drawing.Color.Transparent)
				{
					string hexColor = tohex(style.BackColor2.ToArgb());
					endColor = hexColor;
				}
					
				if(endColor != "")
				{
					Append("filter: progid:DXImageTransform.Microsoft.gradient(startColorstr=#FF" + startColor + " , endColorstr=#FF" + endColor + ", GradientType=" + (style.GradientType == GradientType.Horizontal?"1":"0") +")");Append(";");
				}
				break; 
			default:
				// Custom rules are split on ';' and each piece is written back with a ';' after
				// it. For "a:1;b:2" the output is "a:1;b:2;". A trailing ';' in the input yields
				// an empty last piece, so "a:1;" becomes "a:1;;".
				if(style.CustomRules != null && style.CustomRules.Length>0)
				{
					char[] separators = new char[]{';'};
					string[] rules = style.CustomRules.Split(separators);
					for(int index=0; index<rules.Length; index++)
					{
						Append(rules[index]);
						Append(";");
					}
				} 
				break;
		}
	}
	/// <summary>
	/// adds styling that is present in the border detail object
	/// </summary>
	protected void WriteBorderSide(WebGridFormatStyle style, BorderDetail detail,string side)
	{
		if(!(detail.IsEmpty()))
		{
			// The fallbacks are written into a new BorderDetail filled by Copy, so the caller's
			// detail object keeps its unset values.
			BorderDetail b = new BorderDetail();
			b.Copy(detail);
			if(b.Style == BorderStyle.NotSet)
				b.Style = style.BorderStyle;
			if(b.Width == Unit.Empty)
				b.Width = style.BorderWidth;
			if(b.Color.IsEmpty)
				b.Color = style.BorderColor;
			string value = BuildBorderValue(b.Width,b.Color,b.Style);
			if (value != "")
			{
				Append("border-" + side + ": " + value);
				Append(";");
			}
		}
	}
	/// <summary>
	/// builds a css border value from width, color and style
	/// </summary>
	protected string BuildBorderValue(Unit width,System.Drawing.Color color,BorderStyle borderStyle)
	{
		// Parts appear in the order width, color, style, each present only when set. With a width
		// and a color but no style, the result ends with a trailing space, e.g. "1px #" + hex + "
		// ".
		string s = "";
		if(width != Unit.Empty)
			s = width.ToString()+" ";
		if(color != System.Drawing.Color.Empty && color != System.Drawing.Color.Transparent)
		{
			string hexColor = tohex(color.ToArgb());
			s = s + "#" + hexColor + " ";
		}
		if(borderStyle != BorderStyle.NotSet)
		{
			string cssStyle = ToCssBorderStyle(borderStyle);
			s += cssStyle;
		}
		return s;
	}
	/// <summary>
	/// sets up a default column collection based on a preliminary grid data table
	/// </summary>
	internal WebGridColumnCollection BuildColumns(WebGridColumnCollection columns)
	{
		// The incoming argument is ignored. When the root table already has columns, that same
		// collection is returned. Otherwise columns are loaded from the table and three unbound
		// sample columns, Column0 to Column2, are appended.
		columns = new WebGridColumnCollection();
		if(Grid.RootTable.Columns.Count==0)
		{
			columns.LoadFromTable(Grid.RootTable);
			for(int index=0; index<3; index++)
			{
				WebGridColumn column = new WebGridColumn();
				column.caption = "Column"+index.ToString();
				column.bound = false;
				columns.Add(column);
			}
		}
		else
		{
			WebGridTable rootTable = Grid.RootTable;
			return rootTable.Columns;
		}
		return columns;
	}
	/// <summary>
	/// returns a row collection based on the preliminary grid table object
	/// </summary>
	internal WebGridRowCollection BuildRows(WebGridRowCollection rows,WebGridColumnCollection columns)
	{
		rows = new WebGridRowCollection();
		// The loop bound is inclusive, so this makes five sample rows (indexes 0 to 4), or two
		// rows when the table uses a column set. Sample rows are built only when the root table
		// has no rows of its own.
		int lastRowIndex = 4;
		WebGridTable rootTable = Grid.RootTable;
		if(rootTable.IsUseColumnSet)
		{
			lastRowIndex = 1;
		}
		if(rootTable.Rows.Count!=0)
		{
			rows = Grid.RootTable.Rows;
		}
		else
		{
			for(int rowIndex = 0; rowIndex<=lastRowIndex; rowIndex++)
			{
				WebGridRow row = new WebGridRow();
				row.parentCollectionRef = rows;
				row.table = Grid.RootTable;
				WebGridColumnCollection rowColumns = columns;
				foreach(WebGridColumn column in rowColumns)
				{
					WebGridCell cell = new WebGridCell();
					// Bound columns show "Databound" and unbound columns show "abc", so the two
					// kinds can be told apart in the sample output.
					if(column.bound)
						cell.TextData = "Databound";
					else
						cell.TextData = "abc";
					cell.ColumnData = column;
					cell.Name = column.Name;
					cell.Row = row;
					int cellIndex = row.Cells.Add(cell);
				}
				rows.Add(row);
			}
		}
		return rows;
	}
	/// <summary>
	/// builds group header rows with sample records for the grouped columns of a table
	/// </summary>
	internal WebGridRowCollection BuildGroupRows(WebGridTable table,WebGridRowCollection rows,WebGridColumnCollection columns)
	{
		// The input rows are returned unchanged when there are no grouped columns.
		WebGridRowCollection result = rows;
		if(table.groupedColumns!=null)
		{
			if(table.groupedColumns.Count > 0)
			{
				result = new WebGridRowCollection();
				WebGridRowCollection parentRows = null;
				int groupIndex=0;
				// Each group header is nested inside the previous header's Children. Only the last
				// group receives the three sample records. Example: grouping by A then B gives one
				// A header in result, one B header under it, and three records under B.
				foreach (WebGridGroup group in table.groupedColumns)
				{
					WebGridRow groupRow = new WebGridRow();
					groupRow.Type = RowType.GroupHeader;
					groupRow.Expanded = true;
					groupRow.ChildrenLoaded = true;
					groupRow.groupValue = group;
					groupRow.table = table;
					WebGridCell groupCell = new WebGridCell();
					groupCell.ColumnData = group.column;
					groupCell.Name = group.column.Name;
					groupCell.Row = groupRow;
					int groupCellIndex = groupRow.Cells.Add(groupCell);
					if (groupIndex + 1 >= table.groupedColumns.Count)
					{
						for(int recordIndex=0; recordIndex<=2; recordIndex = recordIndex + 1)
						{
							WebGridRow record = new WebGridRow();
							record.Type = RowType.Record;
							record.Parent = groupRow;
							record.table = table;
							record.SetParentCollection(groupRow.Children);
							foreach(WebGridColumn column in columns)
							{
								WebGridCell cell = new WebGridCell();
								if (column.bound)
									cell.TextData = "Databound";
								else
									cell.TextData = "abc";
								cell.ColumnData = column;
								cell.Name = column.Name;
								cell.Row = record;
								record.Cells.Add(cell);
							}
							groupRow.Children.Add(record);
						}
					}
					// The first header goes into result. parentRows then moves down to each new
					// header's Children, which is what produces the nesting.
					if (parentRows == null)
						parentRows = result;
					int rowIndex = parentRows.Add(groupRow);
					groupRow.SetParentCollection(parentRows);
					parentRows = groupRow.Children;
					groupIndex = groupIndex + 1;
				}
			}
		}
		return result;
	}
	/// <summary>
	/// builds the group row info text of a group header cell
	/// </summary>
	internal string FormatGroupRowInfo(WebGridCell cell)
	{
		WebGridColumn column = cell.ColumnData;
		string info;
		// The template is chosen from the column's own format, then the table default, then the
		// layout default, with an empty string meaning unset at each level. Example: "[caption]:
		// [value] ([count])" becomes "City: Paris (3)" for a header with three children.
		info = column.GroupRowInfoFormat;
		if(info=="")
		{
			info = column.Table.GroupRowInfoFormatDefault;
		}
		if(info=="")
			info = Layout.GroupRowInfoFormatDefault;
		info = info.Replace("[caption]",column.Caption);
		info = info.Replace("[count]",cell.Row.Children.Count.ToString());
		info = info.Replace("[value]",FormatGroupValue(cell));
		// Encoding runs after substitution and covers the whole result, template text included. It
		// applies only to Text and ImageAndText columns, and only when a '<' is present.
		if(column.ColumnType == ColumnType.Text || column.ColumnType == ColumnType.ImageAndText)
		{
			if(info.IndexOf("<")> -1)
			{
				info = EncodeHtmlText(info);
			}
		}
		return info;
	}
	/// <summary>
	/// renders cell values grouped into default intervals.
	/// the default interval follows the associate column's data type
	/// </summary>
	protected string FormatGroupValue(WebGridCell cell)
	{
		// A group set to Default takes the column's interval instead.
		GroupInterval interval = cell.Row.groupValue.GroupInterval;
		if(interval == GroupInterval.Default)
			interval = cell.ColumnData.GroupInterval;
		string s = "";
		DateTime date = DateTime.MinValue;
		switch(interval)
		{
			case GroupInterval.Text: 
				s = cell.Text;
				break;
			case GroupInterval.Value: 
				if(cell.Value != null)
					s = cell.Value.ToString(); 
				else
					s = "";
				break;
			case GroupInterval.Alphabetical: 
				s = cell.Text;
				if(s != "")
				{
					s = s.Substring(0,1).ToUpper();
				}
				break;
			case GroupInterval.Quarterly: 
				// When Value is null or fails to parse, the exception is swallowed, quarter stays
				// 1 and date stays MinValue. Example: month 5 gives quarter 2.
				int quarter = 1;
				try
				{
					date = DateTime.Parse(cell.Value.ToString());
					quarter = 1;
					if(date.Month > 0 && date.Month<=3)
					{
						quarter = 1;
					}
					else if(date.Month>=4 && date.Month<=6)
					{
						quarter = 2;
					}
					else if(date.Month>6 && date.Month<=9)
					{
						quarter = 3;
					}
					else if(date.Month>=10 && date.Month<=12)
					{
						quarter = 4;
					}
				}
				catch
				{}
				s = quarter.ToString();
				break;
			case GroupInterval.NamedPeriod:
				// Only the text after the first ';' is kept, and it becomes a "Grouping/"
				// localization key. A non-empty localized text replaces it.
				s = cell.Row.namedPeriodText;
				if(s != "" && s.IndexOf(";")>-1)
				{
					s = s.Substring(s.IndexOf(";")+1);
				}
				string localized = GetLocalizedText("","Grouping/" + s);
				if(localized != "")
					s = localized;
				break;
			case GroupInterval.Date:
			case GroupInterval.Month:
			case GroupInterval.Year:
			case GroupInterval.Hour:
			case GroupInterval.Minute:
				// This first pass only decides whether the value is empty. The date kept in date
				// is reformatted per interval in the second switch.
				if(cell.Value != null)
				{
					try
					{
						date = DateTime.Parse(cell.Value.ToString());
						s = date.ToShortDateString();
					}
					catch
					{}
				}
				break;
		}
		// An empty value returns the column's GroupEmptyString without any formatting.
		if(s == "")
		{
			return cell.ColumnData.GroupEmptyString;
		}
		// For Value and NamedPeriod, the format is applied to the raw cell value, not to s. For
		// Text and Alphabetical, it is applied to the string s.
		string format = cell.Row.groupValue.EffectiveRowValueFormatString;
		System.Globalization.CultureInfo culture;
		switch(interval)
		{
			case GroupInterval.Value:
			case GroupInterval.NamedPeriod:
				if(format != "")
				{
					culture = Layout.GetWebGridCulture();
					object[] valueArgs = new object[]{cell.Value};
					s = string.Format(culture,"{0:" + format + "}",valueArgs);
				}
				break;
			case GroupInterval.Text:
			case GroupInterval.Alphabetical:
				if(format != "")
				{
					culture = Layout.GetWebGridCulture();
					object[] textArgs = new object[]{s};
					s = string.Format(culture,"{0:" + format + "}",textArgs);
				}
				break;
			case GroupInterval.Quarterly:
				// Here the format is a composite string where {0} is the quarter and {1} is the
				// year, and the grid culture is not passed. With no format, the output looks like
				// "Q2 2010".
				if(format != "")
					s = string.Format(format,s,date.Year);
				else
					s = "Q" + s + " " + date.Year.ToString();
				break;
			case GroupInterval.Date:
			case GroupInterval.Month:
			case GroupInterval.Year:
			case GroupInterval.Hour:
			case GroupInterval.Minute:
				// An unparsed date (MinValue) renders as an empty string. For Hour, "hh" gives the
				// 12-hour clock value.
				if(date == DateTime.MinValue)
				{
					s = "";
				}
				else if(format != "")
				{
					culture = Layout.GetWebGridCulture();
					object[] dateArgs = new object[]{date};
					s = string.Format(culture,"{0:" + format + "}",dateArgs);
				}
				else if(interval == GroupInterval.Date)
					s = date.ToShortDateString();
				else if(interval == GroupInterval.Month)
					s = date.ToString("MMMM yyyy");
				else if(interval == GroupInterval.Year)
					s = date.ToString("yyyy");
				else if(interval == GroupInterval.Hour)
					s = date.ToString("hh");
				else
					s = date.ToString("mm");
				break;
		}
		return s;
	}
	/// <summary>
	/// puts a node in tag delimiters and adds the node's contents to the string builder
	/// </summary>
	protected void WriteElement(string name, string value)
	{
		// The value is appended exactly as given, so callers must pass text that is already
		// escaped.
		Append("<" + name + ">");
		Append(value);
		Append("</" + name + ">");
	}
	/// <summary>
	/// adds parameter data to a node
	/// </summary>
	protected void WriteAttribute(string name, string value)
	{
		// Writes name='value' with a trailing space, so consecutive attributes come out separated.
		Append(name);
		Append("='");
		Append(value);
		Append("' ");
	}
	/// <summary>
	/// same as WriteElement except that nothing is written for an empty value
	/// </summary>
	protected void WriteOptionalElement(string name, string value)
	{
		// Only an exact empty string suppresses the element.
		if(value == "")
			return ;
		Append("<" + name + ">");
		Append(value);
		Append("</" + name + ">");
	}
	/// <summary>
	/// initializes the stringbuilder
	/// </summary>
	internal void ClearOutput()
	{
		// Discards everything appended so far, so call it before building a new fragment.
		Output = new StringBuilder();
	}
	/// <summary>
	/// converts quotation marks to html equivalent
	/// </summary>
	internal string EscapeQuotes(string text)
	{
		// Only double quotes are converted, which suits values wrapped in double-quoted
		// attributes.
		text = text.Replace("\"","&quot;");
		return text;
	}
	/// <summary>
	/// encodes a string for html unless html encoding is disabled
	/// </summary>
	internal string EncodeHtmlText(string text)
	{
		// Encoding uses the page's HttpServerUtility.HtmlEncode, so a Page must be available on
		// the grid.
		if(!DisableHtmlEncoding)
		{
			return Grid.Page.Server.HtmlEncode(text);
		}
		return text;
	}
}
