/*
 * Produces the HTML, CSS and JavaScript text that the grid renderer appends to its shared Output
 * buffer through Append. BuildCellBorderStyle picks the border class names or inline border CSS
 * for one table cell, based on the table's grid-line settings, column sets and preview rows.
 * WriteGroupByBox emits the group-by box row with its connector lines, caption and grouped-column
 * headers. WriteClientScript emits the startup script that initialises the client grid and
 * restores expanded child tables and the selected row. The remaining helpers write CSS rules and
 * class attributes whose names are the grid name prefixed to a style class name.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.SessionState;
using NorroRa.WebUI.WebGrid;

internal partial class GridRenderer : CssStyleWriter
{
	/// <summary>
	/// Builds a class string (e) and an inline style string (s) side by side, so the same decisions
	/// give matching results, and returns s when returnStyle is true, otherwise e.
	/// </summary>
	protected string BuildCellBorderStyle(WebGridTable table, WebGridCell cell, WebGridRowLayout rowLayout, bool isLastRow, bool isLastColumn, bool returnStyle)
	{
		string e = "";
		string s = "";
		GridLines gridLines = table.ResolvedGridLines;
		GridLines columnSetLines = GridLines.None;
		bool hasHorizontalLines = true;
		bool hasColumnSetLines = false;
		string defaultClass;
		string defaultStyle;

		// The shared "Brd" class is used when HasGridLines holds; otherwise a per-table class is
		// used.
		if (HasGridLines(table))
		{
			defaultClass = BuildClientId("Brd");
		}
		else
		{
			defaultClass = BuildClientId("Brd-" + table.Name);
		}
		e = defaultClass;
		defaultStyle = table.BuildGridLineCss();
		s = defaultStyle;

		// With neither column sets nor a preview row, every cell gets the default border and no
		// edge is suppressed.
		if (!table.IsUseColumnSet && !table.PreviewRowVisible)
		{
			if (returnStyle)
			{
				return s;
			}
			return e;
		}

		if (table.IsUseColumnSet)
		{
			columnSetLines = table.ResolvedColumnSetGridLines;
			if (columnSetLines != GridLines.None)
			{
				hasColumnSetLines = true;
			}
			// Under column sets, the table's own horizontal lines are dropped; their horizontal
			// borders come from ResolvedColumnSetGridLines.
			if (gridLines == GridLines.Horizontal)
			{
				gridLines = GridLines.None;
			}
		}

		if (table.PreviewRowVisible || gridLines == GridLines.None || gridLines == GridLines.Vertical)
		{
			hasHorizontalLines = false;
		}

		// With neither a cell nor a row layout, the isLastRow and isLastColumn values passed in
		// are used as they are, and only column-set tables change the class here.
		if (cell == null && rowLayout == null)
		{
			if (table.IsUseColumnSet)
			{
				if (isLastRow)
				{
					if (columnSetLines != GridLines.None)
					{
						e = BuildClientId("CSBrd-" + table.Name);
						s = table.BuildColumnSetGridLineCss();
					}
				}
				else if (!hasHorizontalLines)
				{
					e += " DefNoBrdBottom";
					s += "; border-bottom-width: 0px";
				}
				if (!isLastColumn)
				{
					e += " DefNoBrdRight";
					s += "; border-right-width: 0px";
				}
				else if (columnSetLines != GridLines.None)
				{
					e = BuildClientId("CSBrd-" + table.Name);
					s = table.BuildColumnSetGridLineCss();
				}
				// At the bottom-right corner, horizontal column-set lines combined with
				// vertical-only table lines use the "CSBrdM" table-border class.
				if (isLastRow && isLastColumn && columnSetLines == GridLines.Horizontal && (gridLines == GridLines.Vertical || (gridLines == GridLines.Both && !hasHorizontalLines)))
				{
					e = BuildClientId("CSBrdM-" + table.Name);
					s = table.GetTableBorderCss();
				}
			}
		}
		else if (!table.IsUseColumnSet)
		{
			// This branch is reached only when a preview row is visible, so no cell counts as the
			// last row and each gets its bottom border suppressed below. It reads cell.Column, so
			// it needs a non-null cell.
			isLastRow = false;
			if (gridLines == GridLines.Both && cell.Column.Position == table.LastVisibleColumnPosition())
			{
				isLastColumn = true;
			}
		}
		else
		{
			WebGridRowLayout layout;
			if (table.PreviewRowVisible)
			{
				isLastRow = false;
			}
			else
			{
				if (cell == null)
				{
					layout = rowLayout;
				}
				else
				{
					layout = table.FindRowLayout(cell.Column.Name);
				}
				// A layout ends on the last column-set row when it starts there or its span
				// reaches it. For example, with ColumnSetRowCount 3, Row 1 and RowSpan 2, 1 + 2 =
				// 3, so the cell is the last row.
				if (layout.Row + 1 == table.ColumnSetRowCount || layout.Row + layout.RowSpan == table.ColumnSetRowCount)
				{
					isLastRow = true;
				}
			}

			if (hasColumnSetLines)
			{
				if (cell == null)
				{
					layout = rowLayout;
				}
				else
				{
					layout = table.FindRowLayout(cell.Column.Name);
				}
				// The same test applied to columns of the owning column set. For example, with
				// ColumnCount 4, Col 2 and ColSpan 2, the cell reaches the right edge.
				if (layout.Col + 1 == layout.OwnerColumnSet.ColumnCount || layout.Col + layout.ColSpan == layout.OwnerColumnSet.ColumnCount)
				{
					isLastColumn = true;
				}
				if ((isLastColumn || isLastRow) && columnSetLines != GridLines.None)
				{
					if (isLastRow)
					{
						e = BuildClientId("CSBrd-" + table.Name);
						s = table.BuildColumnSetGridLineCss();
					}
					else if (isLastColumn && columnSetLines != GridLines.Horizontal)
					{
						if (hasHorizontalLines)
						{
							e = BuildClientId("CSBrdM2-" + table.Name);
							s = table.GetColumnSetBorderCss();
						}
						else
						{
							e = BuildClientId("CSBrd-" + table.Name);
							s = table.BuildColumnSetGridLineCss();
						}
					}

					// When the table also draws vertical lines, inner columns and vertical-only
					// column-set lines switch to the table-border class. With vertical column-set
					// lines and Both table lines, inner columns go back to the default border.
					if (gridLines == GridLines.Vertical || gridLines == GridLines.Both)
					{
						if (!isLastColumn || (isLastRow && columnSetLines == GridLines.Vertical))
						{
							e = BuildClientId("CSBrdM-" + table.Name);
							s = table.GetTableBorderCss();
						}
						if (columnSetLines == GridLines.Vertical && gridLines == GridLines.Both)
						{
							if (!isLastColumn)
							{
								e = defaultClass;
								s = defaultStyle;
							}
							else if (isLastRow)
							{
								e = BuildClientId("CSBrdM2-" + table.Name);
								s = table.GetColumnSetBorderCss();
							}
						}
					}
				}
			}

			// Bottom borders are zeroed unless this is the last row or horizontal lines are drawn.
			// Right borders are zeroed only when the table draws no vertical lines.
			if (!isLastRow && !hasHorizontalLines)
			{
				e += " DefNoBrdBottom";
				s += "; border-bottom-width: 0px";
			}
			if (!isLastColumn && gridLines != GridLines.Both && gridLines != GridLines.Vertical)
			{
				e += " DefNoBrdRight";
				s += "; border-right-width: 0px";
			}
		}

		// For tables without column sets, any edge not flagged as last loses its bottom or right
		// border.
		if (!table.IsUseColumnSet)
		{
			if (!isLastRow)
			{
				e += " DefNoBrdBottom";
				s += "; border-bottom-width: 0px";
			}
			if (!isLastColumn)
			{
				e += " DefNoBrdRight";
				s += "; border-right-width: 0px";
			}
		}

		if (returnStyle)
		{
			return s;
		}
		return e;
	}

	/// <summary>
	/// Skips output only when no columns are grouped and IsRenderedByGrid is false, so a rendered
	/// table gets the box even with no groups.
	/// </summary>
	protected void WriteGroupByBox(WebGridTable table)
	{
		if (table.groupedColumns == null || table.groupedColumns.Count <= 0)
		{
			if (!table.IsRenderedByGrid())
			{
				return;
			}
		}

		RenderGroupLevelRows(table);
		Append(string.Concat("<tr id='trGBB_", Grid.name, "_", table.Name, "'"));
		Append(">");
		Append("<td>");
		Append("<table cellspacing=0 cellpadding=1 border=0");
		Append(string.Concat(" tblName='", table.Name, "' gridId='", Grid.name, "'"));
		Append(" style='cursor: default;'><tr>");

		if (!table.IsRootTable)
		{
			// Builds the CSS border value for the connector lines, for example "#<hex> 1px "
			// followed by the converted line style.
			string lineStyle = string.Concat("#", tohex(Layout.GroupByBox.ConnectorLineColor.ToArgb()), " 1px ", ToCssBorderStyle(Layout.GroupByBox.ConnectorLineStyle));
			ArrayList positions = table.GetPositionClasses();
			// Adds one 25px indent cell for each ancestor level. A vertical line is drawn at its
			// centre when that level's position class is "Continuos".
			for (int level = 1; level < table.TableLevel; level++)
			{
				Append("<td style='width:25px; height: 15px; margin: 0; padding:0'>");
				if (positions[level - 1].ToString() == "Continuos")
				{
					Append("<table style='HEIGHT: 100%; FONT-SIZE: 1px;' cellSpacing=0 cellPadding=0 width=100% border=0>");
					Append("<tr>");
					Append("<td style='WIDTH: 50%' noWrap>&nbsp;</td>");
					Append("<td style='BORDER-LEFT: " + lineStyle + "'>&nbsp;</td>");
					Append("");
					Append("</table>");
				}
				Append("");
			}

			int tableCount = table.ChildTables.Count;
			// The last sibling gets an L-shaped connector (left and bottom borders on a
			// half-height box). Otherwise a full-height left line with top borders forms a branch.
			if (tableCount == 1 || (tableCount > 1 && !table.HasFollowingTable()))
			{
				Append("<td noWrap align='right' valign='middle' width='25' style='height: 15px; margin: 0; padding:0'>");
				Append(string.Concat("<table style='HEIGHT: 50%; FONT-SIZE: 1px; BORDER-LEFT: ", lineStyle, " ; BORDER-BOTTOM: ", lineStyle, "' cellSpacing=0 cellPadding=0 width=50% border=0>"));
				Append("<tr style='HEIGHT: 50%' height='50%'>");
				Append("<td style='WIDTH: 50%' noWrap>&nbsp;</td>");
				Append("</tr></table></td>");
			}
			else
			{
				Append("<td noWrap align='right' valign='middle' width='25' style='height: 15px; margin: 0; padding:0'>");
				Append("<table style='HEIGHT: 100%; FONT-SIZE: 1px; BORDER-LEFT: " + lineStyle + "' cellSpacing=0 cellPadding=0 width=50% border=0>");
				Append("<tr style='HEIGHT: 50%' height='50%'>");
				Append("<td style='WIDTH: 50%' noWrap>&nbsp;</td>");
				Append("");
				Append("</tr>");
				Append("<tr style='HEIGHT: 50%'>");
				string topBorderCell = "<td style='WIDTH: 50%; BORDER-TOP: " + lineStyle + "' noWrap>&nbsp;</td>";
				Append(topBorderCell);
				Append(topBorderCell);
				Append("");
				Append("</table></td>");
			}
		}

		// The label cell takes its class from BuildStyleClass. Inline rules are added only when
		// WriteFormatRulesIfEmitted allows them.
		Append("<td valign='middle' class='");
		WriteFormattedStyle(Layout.GroupByBox.LabelStyle, "GroupByBoxLabel");
		Append("' style='");
		WriteFormatRulesIfEmitted(Layout.GroupByBox.LabelStyle);
		Append("'");
		Append(">");
		// The caption image path is the configured image folder joined directly with the image
		// name.
		if (table.CaptionImage != "")
		{
			Append("<img align='absmiddle' src='" + Layout.ImageSettings.Folder + table.CaptionImage + "'>&nbsp;");
		}
		Append(table.Caption);
		Append("</td>");

		if (table.groupedColumns != null)
		{
			// Each grouped column is preceded by a 16px horizontal rule in the connector colour
			// and then rendered as a header cell.
			foreach (WebGridGroup group in table.groupedColumns)
			{
				Append("<td noWrap style='width: 16px;padding:0px;'><hr size=1 style='border-color:" + tohex(Layout.GroupByBox.ConnectorLineColor.ToArgb()) + "; border-style:" + ToCssBorderStyle(Layout.GroupByBox.ConnectorLineStyle) + "' width='100%'></td>");
				WebGridColumn column = group.column;
				RenderHeaderCell(column, table, true);
			}
		}
		Append("</tr></table>");
		Append("");
	}

	/// <summary>
	/// Emits one script block. wg_init always runs first, and the expanded-table, auto-fit and
	/// selection calls follow only when their conditions hold.
	/// </summary>
	protected void WriteClientScript()
	{
		Append("<script language='JavaScript'>");
		string[] parts = new string[5];
		parts[ 0 ] = "wg_init('";
		parts[ 1 ] = Grid.name;
		parts[ 2 ] = "', ";
		// The boolean is lower-cased so it becomes a JavaScript literal, "true" or "false".
		parts[ 3 ] = Grid.isInitCompleted.ToString().ToLower();
		parts[ 4 ] = ");";
		Append(string.Concat(parts));

		if (Grid.ExpandedChildTables.Count > 0)
		{
			string childTables = "<ChildTables gridId='" + Grid.name + "'>";
			// Each loop pass feeds the accumulated text back in as parts[0], so one ChildTable
			// element per entry is appended to the ChildTables wrapper.
			foreach (ConnectionSettings settings in Grid.ExpandedChildTables)
			{
				parts = new string[ 10 ];
				parts[ 0 ] = childTables;
				parts[ 1 ] = "<ChildTable parentPos='";
				parts[ 2 ] = settings.SourceName;
				parts[ 3 ] = "' tblName='";
				parts[ 4 ] = settings.ConnectionString;
				parts[ 5 ] = "' parentTblName='";
				parts[ 6 ] = settings.Filter;
				parts[ 7 ] = "' fullSubId='";
				parts[ 8 ] = settings.CommandText;
				parts[ 9 ] = "' />";
				childTables = string.Concat(parts);
			}
			childTables += "</ChildTables>";
			Append("wgProcessExpandedChilds(\"" + childTables + "\");");
		}

		if (Layout.AutoFitColumns)
		{
			Append("wgAutoFitColumns('" + Grid.name + "');");
		}

		if (Grid.selectedObject != null && Grid.selectedObject.Element != null)
		{
			SelectedObject selected = Grid.selectedObject;
			string objectXml = string.Concat("<Object pos='", selected.RowIndex, "' parentIndex='", selected.ParentRowIndex, "' ");
			objectXml = string.Concat(objectXml, " tblName='", selected.table.Name, "' type='", selected.Type, "' ");
			// Element is cast to WebGridRow, which throws InvalidCastException if it holds another
			// type.
			WebGridRow row = (WebGridRow) selected.Element;
			if (!row.Table.IsRootTable)
				objectXml += " tblSubId='" + selected.elementName + "'";
			// With a key list, the attributes written are keyCount and keyValue0 to keyValueN-1.
			// Otherwise a single keyValue is written, with null treated as empty.
			if (selected.keyValues != null)
			{
				int keyCount = selected.KeyValues.Count;
				objectXml += " keyCount='" + keyCount.ToString() + "' ";
				int index = 0;
				while (index < selected.KeyValues.Count)
				{
					// The C# literal "\\\"" yields a backslash and a quote, so the quote stays
					// escaped inside the double-quoted JavaScript string.
					objectXml += " keyValue" + index.ToString() + "=\\\"" + EncodeHtmlText(selected.KeyValues[index].ToString()) + "\\\" ";
					index++;
				}
			}
			else
			{
				if (selected.keyValue == null)
					selected.keyValue = "";
				objectXml += " keyValue=\\\"" + EncodeHtmlText(selected.KeyValue) + "\\\" ";
			}
			objectXml += "/>";
			Append("wgSetSelectedObject('" + Grid.name + "', \"" + objectXml + "\");");
		}
		Append("</script>");
	}

	internal void Append(string text)
	{
		Output.Append(text);
	}

	internal void AppendLine()
	{
		Output.Append("\n");
	}

	/// <summary>
	/// Writes only six property groups for the edit-focus cell. It leaves out the border, padding,
	/// background-image, gradient and custom-rule groups that WriteFormatRules emits.
	/// </summary>
	protected void WriteEditFocusStyle()
	{
		WebGridFormatStyle style = Layout.EditFocusCellStyle ;
		WriteStyleRule(style,"background");
		WriteStyleRule(style,"font");
		WriteStyleRule(style,"color");
		WriteStyleRule(style,"cursor");
		WriteStyleRule(style,"text-align");
		WriteStyleRule(style,"vertical-align");
	}

	/// <summary>
	/// Property groups are written in a fixed order. Where emitted declarations overlap, later ones
	/// such as border-details take precedence over earlier ones in CSS.
	/// </summary>
	protected void WriteFormatRules(WebGridFormatStyle style)
	{
		WriteStyleRule(style,"background");
		WriteStyleRule(style,"background-image");
		WriteStyleRule(style,"gradient");
		WriteStyleRule(style,"font");
		WriteStyleRule(style,"border");
		WriteStyleRule(style,"border-details");
		WriteStyleRule(style,"color");
		WriteStyleRule(style,"cursor");
		WriteStyleRule(style,"customrules");
		WriteStyleRule(style,"padding");
		WriteStyleRule(style,"text-align");
		WriteStyleRule(style,"vertical-align");
	}

	protected void WriteFormatRule(WebGridFormatStyle style , string className)
	{
		if (style.IsEmpty()) return;
		string cssClass = style.CssClass ;
		// A style that only names a CSS class and has no settings of its own gets no generated
		// rule, because BuildStyleClass then returns just that class.
		if (cssClass != "" && style.IsStyleEmpty())
			return;
		string name = className;
		// Spaces are replaced so the selector stays a single class. For example, "Group Box"
		// becomes "Groupx0020xBox".
		if (name.IndexOf(" ")>=0)
			name = name.Replace(" ", "x0020x");
		string ruleName = StripUnderscores(Grid.name) + "-" + name , selector = "." + ruleName + " { " ;
		Append(selector);
		WriteFormatRules(style);
		Append("}\n");
	}

	/// <summary>
	/// Same selector naming as WriteFormatRule, but writes caller-supplied CSS text and skips empty
	/// input.
	/// </summary>
	protected void WriteRawCssRule(string rules , string className)
	{
		if (rules=="") return;
		string name;
		if (className.IndexOf(" ")>=0) {
			name = className;
			name = (name.Replace(" ","x0020x"));
		}
		else name = className;
		name = StripUnderscores(Grid.name) + "-" + name;
		string selector = "." + name + " { " ;
		Append(selector);
		Append(rules);
		Append("}\n");
	}

	protected void WriteFormatRulesIfEmitted(WebGridFormatStyle style)
	{
		// Inline rules are written only when DisableHtmlEncoding is set and a style is given.
		if (DisableHtmlEncoding && style != null)
			WriteFormatRules(style);
	}

	protected void WriteFormattedStyle(WebGridFormatStyle style, string className)
	{
		Append(BuildStyleClass(style, className));
	}

	/// <summary>
	/// Returns "" for a null style and only the style's CssClass when the style has no settings.
	/// Otherwise it appends the generated grid-prefixed class, for example "hdr " followed by the
	/// prefixed name.
	/// </summary>
	protected string BuildStyleClass(WebGridFormatStyle style, string className)
	{
		string empty="";
		string s = empty;
		if (style == null) return s;
		if (style.CssClass!="") s=style.CssClass;
		if (style.IsStyleEmpty())
			return s;
		if (s != "")
			s = s + " ";
		if (className.IndexOf(" ")>=0) className = className.Replace(" ", "x0020x");
		WebGrid grid = this.Grid;
		s+=StripUnderscores(grid.name) + "-" + className ;
		return s;
	}
}
