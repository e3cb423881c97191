/*
 * Builds the HTML for grid body rows and their header, footer and spacer cells by appending markup
 * strings in document order. RenderRow walks the column-set rows of one record and emits a cell
 * for each layout slot of each visible column set. On the first pass it adds the row header for
 * the root table. RenderRowHeader, RenderCell and RenderSpacerCell each write one td, choosing CSS
 * classes, inline border widths and rowSpan or colSpan from the table's column-set layout so that
 * adjacent cells do not draw double borders.
 */
using System.Web;
using System.Resources;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using NorroRa.WebUI.WebGrid;

	internal partial class GridRenderer : CssStyleWriter
	{
		/// <summary>
		///		Render grid row
		/// </summary>
		protected int RenderRow(WebGridTable table, WebGridRow row)
		{
			// Makes sure the row header is written once per record, right after the cells of
			// column-set row 0.
			bool rowHeaderRendered = false;
			WebGridRowLayout curRowLayout;

			int RowPos;

			// Each pass emits one visual line of the column-set layout. With ColumnSetRowCount 3,
			// passes 1 and 2 open their own tr here, passes 0 and 1 close theirs at the end, and
			// the tr of the last pass is left open.
			for (RowPos = 0; RowPos < table.ColumnSetRowCount ; RowPos++)
			{
				if (RowPos > 0)
				{
					Append("<tr type='CSRecord' csRowPos='" + RowPos.ToString() + "' ");

					if (table.SelfReferencingSettings.Enabled)
						Append(" srLevel='" + row.selfRefLevel.ToString() + "' ");
					Append("style='");
					WebGridColumnSet columnSet = table.ColumnSets[0];
					// Line height comes from the first column set's layout slot at this row and
					// column 0.
					Append("height: " + columnSet.FindLayout(RowPos, 0).Height.ToString() + ";");

					if (row.IsCollapsed)
					{
						Append("display: none;");
					}
					else if (row.parentRow != null && !DisableHtmlEncoding)
					{
						WebGridRow parentRow = row.parentRow;

						// A record whose parent, or any ancestor, is collapsed or in a collapsed
						// group is hidden, unless its owning table is both expanded and the root.
						if (parentRow.HasCollapsedParents() || !parentRow.Expanded
							|| parentRow.groupValue != null && parentRow.groupValue.EffectiveGroupMode == GroupMode.Collapsed)
							if (!row.Parent.Expanded || !row.Parent.IsRoot)
								Append("display: none;");
					}

					Append("'");
					Append(">");
				}

				int Visible;

				foreach (WebGridColumnSet columnSet in table.ColumnSets)
				{
					if(columnSet.Visible)
						for (Visible = 0; Visible < columnSet.ColumnCount; Visible++)
						{
							WebGridColumn column = columnSet.GetColumnAt(RowPos, Visible);

							if (column != null)
							{
								// A column placed in this slot is rendered from the record's cell
								// of the same name.
								RenderCell(row.Cells.GetNamedItem(column.Name));
								continue;
							}

							// process when cell for this column doesn't exist
							curRowLayout = columnSet.FindLayout(RowPos, Visible);
							// Slots covered by another cell's row or column span are skipped, so
							// the spanning cell keeps its place. Other empty slots get an ECell
							// placeholder.
							if (curRowLayout.Spanned != 0)
								continue;

							RenderDataCell(table, curRowLayout, row, "ECell");
						}
				}

				if (table.IsRootTable && !rowHeaderRendered)
				{
					RenderRowHeader(table, false);
					rowHeaderRendered = true;
				}

				if (RowPos < table.ColumnSetRowCount - 1)
					Append("</tr>");
			}

			// Returns the table's visible column count.
			return table.CountVisibleColumns();
		}

		protected void RenderRowHeader(WebGridTable table, string tdType, WebGridFormatStyle viewTableStyleFinal, string CellType, string rowClass, bool isFirstCell)
		{
			// A new-row header is never treated as the first cell, so the rowSpan rule below still
			// applies to it.
			if(CellType == "NewRow")
				isFirstCell = false;

			// Row selectors take the table's row-header style when one is set, replacing both the
			// class and the inline rules.
			if (rowClass == "RowSelector")
			{
				StyleDefinition rowSelector = table.RowHeaderCellStyle;
				WebGridFormatStyle selectorStyle = rowSelector.Style;

				if (selectorStyle != null)
				{
					viewTableStyleFinal = selectorStyle;
					tdType = BuildStyleClass(selectorStyle, table.RowHeaderCellStyle.ClassName);
				}
			}

			Append("<td type='" + rowClass + "' class='" + tdType + "' style='");
			WriteFormatRulesIfEmitted(viewTableStyleFinal);
			Append("width:" + Layout.RowHeaderWidth.ToString() + "px;");

			if (rowClass == "RFHeader")
				Append("border-left-width: 0;");
			Append("' ");

			int temp;
			// With preview rows, a new-row header spans one row fewer. If CalculateRowCount gives
			// 3, rowSpan=2 is written.
			if (table.IsUseColumnSet || table.PreviewRowVisible && !isFirstCell)
			{
				Append("rowSpan=");
				temp = table.CalculateRowCount(isFirstCell);

				if (table.PreviewRowVisible && !isFirstCell && CellType == "NewRow")
					temp = temp - 1;
				Append(temp.ToString() + " ");
			}

			Append(">");

			// Only a NewRow header in a RowHeader cell shows an image, whose path is the image
			// folder joined directly to the new-row image name.
			if ( CellType == "" )
				Append( "" );
			else if (CellType == "NewRow" 
				&& rowClass == "RowHeader")
				Append( "<img align='absmiddle' src='" + 
					Layout.ImageSettings.Folder + 
					Layout.ImageSettings.NewRowImage + 
					"'>" );
			else
				Append("");
			Append("");
		}

		protected void RenderCell(WebGridRow row, WebGridColumn column, string cssClass, WebGridFormatStyle cellStyle, bool isFirstCell, int allColumnCount, WebGridRowLayout columnSetLayout)
		{
			WebGridRow curRow = row.parentRow;
			WebGridTable rowTable = row.Table;

			WebGridRowLayout curRowLayout = null;

			// A column with its own style adds its CSS class, plus a generated class from table
			// name and column name when it has inline rules.
			if (column != null && !column.CellStyle.IsEmpty())
			{
				if (column.CellStyle.CssClass != "")
					cssClass = cssClass + " " + column.CellStyle.CssClass;

				if (!column.CellStyle.IsStyleEmpty())
					cssClass = cssClass + " " + BuildClientId(column.Table.Name + "-" + column.Name);
			}

			Append("<td class='" + cssClass + "' style='");
			WriteFormatRulesIfEmitted(cellStyle);

			if (DisableHtmlEncoding && column != null && !column.CellStyle.IsEmpty())
				WriteFormatRules(column.CellStyle);

			// In column-set mode, the right border is kept only for a cell that ends at the last
			// column of the last set. If ColumnCount is 4, then Col 2 with ColSpan 2 gives 2+2=4,
			// so that cell keeps it.
			if (rowTable.IsUseColumnSet)
			{
				if (column != null)
					curRowLayout = rowTable.FindRowLayout(column.Name);
				else
					curRowLayout = columnSetLayout;

				if (curRowLayout != null)
					if (curRowLayout.OwnerColumnSet.Position != rowTable.ColumnSets.Count - 1
						|| curRowLayout.Col + curRowLayout.ColSpan != curRowLayout.OwnerColumnSet.ColumnCount)
						Append("border-right-width: 0px;");
			}
			else if (rowTable.IsRootTable)	// hide root border
				Append("border-right-width: 0px;");
			else if (column.position != allColumnCount - 1)
				Append("border-right-width: 0px;");

			if (isFirstCell)
				Append("border-left-width: 0px;");

			if (rowTable.IsUseColumnSet && curRowLayout != null)
			{
				// With ColumnSetRowCount 3, a cell at Row 0 with RowSpan 1 loses its bottom border
				// (0+1<3). Any cell below row 0 loses its top border.
				if (curRowLayout.Row != rowTable.ColumnSetRowCount - 1)
				{
					if (curRowLayout.Row > 0)
						Append("border-top-width: 0;");

					if (curRowLayout.Row + curRowLayout.RowSpan < rowTable.ColumnSetRowCount)
						Append("border-bottom-width: 0;");
				}
				else if (curRowLayout.Row > 0)
					Append("border-top-width: 0;");
			}

			Append("'");

			if (curRowLayout != null)
			{
				if (curRowLayout.RowSpan > 1)
					Append(" rowSpan=" + curRowLayout.RowSpan);

				if (curRowLayout.ColSpan > 1)
					Append(" colSpan=" + curRowLayout.ColSpan);
			}

			Append(">");

			// A missing column gives a non-breaking space, an aggregate value of 0 gives empty
			// content, and otherwise footer text precedes the aggregate computed over the parent
			// row's child rows.
			if (column == null)
				Append("&nbsp;");
			else if (column.AggregateFunction == 0)
				Append("");
			else
			{
				if (column.FooterText != "")
					Append(column.FooterText + " ");

				WebGridRowCollection rows = null;
				RenderAggregate(rows, column, curRow.childRows);
			}
			Append("");
		}

		/// <summary>
		///		Render begin cell TD
		/// </summary>
		protected void RenderSpacerCell(WebGridTable table, int columnCount, string tdType, WebGridFormatStyle viewTableStyleFinal, bool isFirstInRow)
		{
			// The width in pixels is taken directly from the columnCount argument.
			Append("<td class='" + tdType + "' style='width:" + columnCount.ToString() + "px;");
			WriteFormatRulesIfEmitted(viewTableStyleFinal);
			Append("border-right-width: 0px;");

			if (isFirstInRow)
				Append("border-left-width: 0px;");
			Append("'");

			// In column-set mode the spacer spans all of the record's layout rows.
			if (table.IsUseColumnSet)
				Append(" rowSpan=" + table.CalculateRowCount(false).ToString());
			Append("");
		}

		protected void OnRowRendered(WebGridRow row)
		{
		}

	}
