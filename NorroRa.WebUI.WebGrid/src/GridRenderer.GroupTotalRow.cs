/*
 * Builds the HTML for a grid's group total rows and for single data cells by appending markup
 * strings. RenderGroupTotalRow uses the table's group total style, or the footer cell style when
 * that is empty. It writes a tbody holding one tr, or one tr per column-set row, with spacer cells
 * first and then a cell for each visible column or layout slot. RenderCell(WebGridCell) works out
 * the cell's CSS class from row, column, alternating, sorted and format-condition styles. It then
 * raises Grid.OnInitializeCell and writes the td with its attributes and content.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using NorroRa.WebUI.WebGrid;

	internal partial class GridRenderer : CssStyleWriter
	{
		protected void RenderGroupTotalRow(WebGridRow row)
		{
			WebGridTable table = row.table;
			WebGridFormatStyle style = table.GroupTotalStyle;
			WebGridRow parentRow = row.parentRow;
			string className = "";
			Unit rowHeight;
			bool cellRendered;

			if (!style.IsEmpty())
			{
				className = "GroupTotal-" + table.Name;
			}
			else
			{
				style = table.FooterCellStyle.Style;
				className = table.FooterCellStyle.ClassName;
			}
			// Every cell in the row, except the unstyled leading spacers, uses this class string.
			className = BuildStyleClass(style, className);
			rowHeight = Unit.Empty;
			cellRendered = false;

			// The height comes from the first of these that is set: the style's height, the table
			// default, then the layout default.
			if (!style.Height.IsEmpty)
				rowHeight = style.Height;
			else if (!row.table.RowHeightDefault.IsEmpty)
				rowHeight = row.table.RowHeightDefault;
			else
				rowHeight = Layout.RowHeightDefault;

			Append("<tbody>");
			Append("<tr type='GroupTotalRow' ");
			if (table.IsUseColumnSet)
				Append("csRowPos=0 ");
			// bool.ToString() gives the attribute the value "True" or "False".
			Append("hasParent='" + (parentRow != null).ToString() + "' ");
			Append("position=" + (row.positionValue + 1).ToString() + " ");
			// When the row has no group value, parentRow and its groupValue must be non-null, or
			// this line throws.
			if (row.groupValue != null)
				Append("groupIndex=" + (row.groupValue.Level - 1).ToString() + " ");
			else
				Append("groupIndex=" + parentRow.groupValue.Level.ToString() + " ");
			Append("style='");
			// With column sets, the height comes from the first column set's layout at row 0,
			// column 0, and rowHeight is not used.
			if (table.IsUseColumnSet)
				Append("height: " + table.ColumnSets[0].FindLayout(0, 0).Height.ToString());
			else
				Append("height: " + rowHeight.ToString());
			// The row is hidden when its grandparent row is collapsed.
			if (parentRow != null && parentRow.parentRow != null && !parentRow.parentRow.Expanded)
				Append("; display: none;");
			Append("'>");

			// Child tables in a hierarchical layout get a 22px tree spacer column. With column
			// sets it spans every column-set row through rowSpan.
			if (!table.IsRootTable && Layout.Hierarchical)
			{
				Append("<td valign=top style='width: 22px; margin:0; padding:0' ");
				if (table.IsUseColumnSet)
				{
					Append("rowSpan=");
					Append(table.CalculateRowCount(false).ToString());
					Append(" ");
				}
				Append(">");
				RenderTreeSpacer(Unit.Empty);
				Append("");
			}

			// Example: a record whose parent group is at Level 2 gets depth 2, so two unstyled
			// spacer cells. Any other row type, or a record with no parent, gets depth 0.
			int groupDepth = 0;
			if (row.rowType == RowType.GroupHeader)
				groupDepth = row.groupValue.Index - 1;
			else if (row.rowType == RowType.Record && row.parentRow != null)
				groupDepth = row.parentRow.groupValue.Level;

			for (int i = 0; i < groupDepth; i++)
				RenderSpacerCell(table, 16, "", style, cellRendered);

			RenderSpacerCell(table, 16, className, style, cellRendered);
			cellRendered = true;

			// Example: with 3 grouped columns and depth 1, one styled spacer is already written,
			// so 3 - 1 - 1 = 1 more follows. A negative count writes nothing.
			int spacerCount = table.GroupedColumns.Count - groupDepth - 1;
			for (int i = 0; i < spacerCount; i++)
			{
				RenderSpacerCell(table, 16, className, style, cellRendered);
				cellRendered = true;
			}

			if (Layout.Hierarchical)
			{
				RenderSpacerCell(table, 22, className, style, cellRendered);
				cellRendered = true;
			}

			// The row header spacer appears when the table says Yes, or when the table says
			// Default and the layout says Yes.
			if (table.RowHeaders == RowHeaders.Yes || (table.RowHeaders == RowHeaders.Default && Layout.RowHeaders == RowHeaders.Yes))
			{
				RenderSpacerCell(table, 16, className, style, cellRendered);
				cellRendered = true;
			}

			if (table.PreviewRowVisible && table.PreviewRowSettings.Expandable)
			{
				RenderSpacerCell(table, 16, className, style, cellRendered);
				cellRendered = true;
			}

			int visibleColumnCount = 0;
			if (table.IsUseColumnSet)
			{
				visibleColumnCount = table.CountVisibleColumns();
				for (int rowIndex = 0; rowIndex < table.ColumnSetRowCount; rowIndex++)
				{
					// The tr for rowIndex 0 was opened above, so only the later column-set rows
					// start a tr here.
					if (rowIndex > 0)
					{
						Append("<tr type='GroupTotalRow' ");
						Append("csRowPos=" + rowIndex.ToString() + " ");
						if (parentRow != null && parentRow.parentRow != null && !parentRow.parentRow.Expanded)
							Append("style='display: none'");
						Append(" ");
						Append("hasParent='" + (parentRow != null).ToString() + "' ");
						Append("position=" + (row.positionValue + 1).ToString() + " ");
						if (row.groupValue != null)
							Append("groupIndex=" + (row.groupValue.Level - 1).ToString() + " ");
						else
							Append("groupIndex=" + parentRow.groupValue.Level.ToString() + " ");
						Append("style='");
						Append("height: " + table.ColumnSets[0].FindLayout(rowIndex, 0).Height.ToString());
						Append("'");
						Append(">");
					}

					foreach (WebGridColumnSet columnSet in table.ColumnSets)
					{
						if (!columnSet.Visible) continue;
						for (int colIndex = 0; colIndex < columnSet.ColumnCount; colIndex++)
						{
							// A null column marks a layout slot. Spanned slots are skipped because
							// another cell's span covers them, but an empty unspanned slot still
							// gets a placeholder cell.
							WebGridColumn column = columnSet.GetColumnAt(rowIndex, colIndex);
							if (column != null)
							{
								RenderCell(row, column, className, style, cellRendered, visibleColumnCount, null);
							}
							else
							{
								WebGridRowLayout rowLayout = columnSet.FindLayout(rowIndex, colIndex);
								if (rowLayout.Spanned != RowLayoutSpan.None) continue;
								RenderCell(row, null, className, style, cellRendered, visibleColumnCount, rowLayout);
							}
							cellRendered = true;
						}
					}

					if (rowIndex < table.ColumnSetRowCount - 1)
						Append("");
				}
			}
			else
			{
				visibleColumnCount = table.Columns.GetVisibleColumnsCount();
				foreach (WebGridColumn column in table.Columns)
				{
					if (!column.Visible) continue;
					if (column.IsGrouped)
					{
						// These hiding rules are the same ones RenderCell(WebGridCell) applies, so
						// totals line up with the data cells.
						if (table.HideColumnsWhenGrouped == HideColumns.Yes) continue;
						if (table.HideColumnsWhenGrouped == HideColumns.Default && Layout.HideColumnsWhenGrouped == HideColumns.Yes) continue;
					}
					RenderCell(row, column, className, style, cellRendered, visibleColumnCount, null);
					cellRendered = true;
				}
			}

			// The root table without column sets ends the row with a filler cell that has no left
			// border.
			if (table.IsRootTable && !table.IsUseColumnSet)
			{
				Append("<td class='" + className + "' style='border-left-width: 0px;");
				WriteFormatRulesIfEmitted(style);
				Append("'>&nbsp;</td>");
			}

			Append("");
			Append("</tbody>");
		}

		/// <summary>
		/// Returns false, and writes nothing, when the column is hidden or hidden by grouping.
		/// Otherwise it writes the whole td and returns true.
		/// </summary>
		protected bool RenderCell(WebGridCell cell)
		{
			WebGridColumn column = cell.ColumnData;
			WebGridTable table = column.Table;
			WebGridRow row = cell.Row;
			LayoutSet layout = table.layout;
			StyleDefinition rowStyle = table.RowCellStyle;
			string markup = "";
			string cellClassName = "";
			WebGridFormatStyle cellStyle = new WebGridFormatStyle();
			// This is captured before OnInitializeCell runs, so the choice of inline rules below
			// depends on the cell style as it was before the event.
			bool cellStyleEmpty = cell.Style.IsEmpty();
			bool writeCellStyle;

			// With column sets, this check is skipped because the column set layout decides which
			// cells appear.
			if (!table.IsUseColumnSet)
			{
				if (!column.Visible) return false;
				if (column.IsGrouped)
				{
					if (table.HideColumnsWhenGrouped == HideColumns.Yes) return false;
					if (table.HideColumnsWhenGrouped == HideColumns.Default && layout.HideColumnsWhenGrouped == HideColumns.Yes) return false;
				}
			}

			writeCellStyle = false;
			// There are three cases. A row style is copied and written inline too, with the
			// column's classes appended. Otherwise a column cell style gets the class
			// tableName-columnName, plus -Alt on odd positions. Otherwise the table's row cell
			// style or alternating style is used.
			if (!row.Style.IsEmpty())
			{
				cellClassName = rowStyle.ClassName;
				cellStyle.CopyFrom(row.Style);
				if (rowStyle.Style.CssClass != "")
					cellStyle.CssClass = rowStyle.Style.CssClass;
				if (!column.CellStyle.IsEmpty())
				{
					if (column.CellStyle.CssClass != "")
						cellStyle.CssClass = cellStyle.CssClass + " " + column.CellStyle.CssClass;
					if (!column.CellStyle.IsStyleEmpty())
					{
						string columnClassName = column.Table.tableName + "-" + column.Name;
						if (layout.AlternatingColors && !layout.AlternatingRowStyle.IsEmpty() && row.positionValue % 2 != 0)
							columnClassName = columnClassName + "-Alt";
						cellStyle.CssClass = cellStyle.CssClass + " " + BuildClientId(columnClassName);
					}
				}
				writeCellStyle = true;
			}
			else if (!column.CellStyle.IsEmpty())
			{
				cellClassName = column.Table.tableName + "-" + column.Name;
				cellStyle.CopyFrom(column.CellStyle);
				if (!layout.AlternatingColors || layout.AlternatingRowStyle.IsEmpty() || row.positionValue % 2 == 0)
				{
					cellStyle.MergeFrom(rowStyle.Style);
				}
				else
				{
					cellClassName += "-Alt";
					cellStyle.MergeFrom(layout.AlternatingRowStyle);
				}
			}
			else
			{
				cellClassName = rowStyle.ClassName;
				cellStyle.CopyFrom(rowStyle.Style);
				if (layout.AlternatingColors && !layout.AlternatingRowStyle.IsEmpty() && row.Position % 2 != 0)
				{
					if (layout.AlternatingRowStyle.IsFontEmpty())
						layout.AlternatingRowStyle.Font.CopyFrom(cellStyle.Font);
					cellClassName = "AltRow";
					cellStyle.CopyFrom(layout.AlternatingRowStyle);
				}
			}

			if (column.IsSorted && table.SortedColumnCellStyle.Style != null)
				cellStyle.CssClass = cellStyle.CssClass + " " + BuildStyleClass(table.SortedColumnCellStyle.Style, table.SortedColumnCellStyle.ClassName);

			if (row.AppliedFormatConditions.Count > 0)
			{
				foreach (WebGridFormatCondition condition in row.AppliedFormatConditions)
				{
					// Row-targeted conditions apply to every cell. Cell-targeted conditions apply
					// only when the column name matches TargetColumnMember.
					if (condition.TargetObject == TargetObjectType.Row || (condition.TargetObject == TargetObjectType.Cell && column.Name == condition.TargetColumnMember))
						cellStyle.CssClass = cellStyle.CssClass + " " + BuildStyleClass(condition.FormatStyle, table.Name + "-" + condition.Name);
				}
			}

			// This runs after the style has been resolved and before any markup is written.
			// Handler changes to the tooltip, attributes or value therefore reach the output.
			Grid.OnInitializeCell(cell);

			Append("<td type='Cell' class='" + BuildStyleClass(cellStyle, cellClassName) + " " + BuildCellMarkup(table, cell, false, false) + "' style='");
			if (cellStyleEmpty)
				WriteFormatRulesIfEmitted(cellStyle);
			else
				WriteFormatRules(cell.Style);
			if (writeCellStyle)
				WriteFormatRules(cellStyle);

			markup = RenderCellMarkup(table, cell, false, false);
			if (DisableHtmlEncoding)
				Append(markup);
			Append("'");

			if (!cellStyle.Wrap)
				Append(" noWrap ");
			if (cell.CustomAttributes != "")
				Append(" " + cell.CustomAttributesData + " ");
			if (cell.TooltipText != "")
				Append(" hasTooltip='True' title='" + HttpUtility.HtmlEncode(cell.TooltipText) + "' ");

			// cellValue is written only when the displayed text differs from the raw value, or
			// always for dropdown columns. This lets the client read the underlying value.
			if (cell.ValueData != null && (cell.Text != cell.ValueData.ToString() || column.EditType == EditType.DropdownList))
				Append(" cellValue='" + HttpUtility.HtmlEncode(cell.ValueData.ToString()) + "'");

			if (column._HiddenDataMember != "" && !DisableHtmlEncoding)
			{
				// row.DataRow must be a DataRowView, or the cast throws. A null field value
				// becomes an empty attribute.
				DataRowView dataRow = (DataRowView)row.DataRow;
				object hiddenValue = dataRow[column.HiddenDataMember];
				if (hiddenValue != null)
					hiddenValue = hiddenValue.ToString();
				else
					hiddenValue = "";
				Append(" " + column.HiddenDataMember + "='" + HttpUtility.HtmlEncode(hiddenValue.ToString()) + "'");
			}

			if (table.IsUseColumnSet)
			{
				WebGridRowLayout rowLayout = table.FindRowLayout(column.Name);
				if (rowLayout != null)
				{
					// r, c and cs give the cell's place in the column-set grid. The spans are
					// written only when they exceed 1.
					Append(" r=" + rowLayout.Row.ToString() + " c=" + rowLayout.Col.ToString() + " cs=" + rowLayout.OwnerColumnSet.Position);
					if (rowLayout.ColSpan > 1)
						Append(" colSpan=" + rowLayout.ColSpan);
					if (rowLayout.RowSpan > 1)
						Append(" rowSpan=" + rowLayout.RowSpan);
				}
			}

			if (cell.ForceNoEdit)
				Append(" noEdit='True' ");
			Append(">");

			// The cell content is wrapped between the expand prefix and suffix markup.
			RenderExpandCellPrefix(cell);
			RenderCellContent(cell);
			RenderExpandCellSuffix(cell);
			Append("");
			return true;
		}
	}
