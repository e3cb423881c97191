/*
 * Builds an ActiveReports layout at run time from a web grid's table definition and a DataSet, so
 * the grid's data can be rendered as a paged or unpaged report. The constructor sets up the paper
 * and picks the data table, then BuildReport sorts the rows by the grouped columns and works out
 * the column widths. It then adds sections in a fixed order: report or page header, one group
 * header per grouped column, detail, group footers in reverse, page footer and report footer.
 * SetColumnWidth must run first, because every later builder reads columnWidths, rowHeights,
 * widthRemainder and reportWidth. Group footers must come before the page footer, which copies the
 * boxes gathered in groupTotals, and Format handlers fill in dates, page numbers and group
 * captions as each section renders.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Xml;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NorroRa.WebUI.WebGrid;
using DocumentOrientation = DataDynamics.ActiveReports.Document.PageOrientation;
using Margins = DataDynamics.ActiveReports.Document.Margins;
using FontInfo = System.Web.UI.WebControls.FontInfo;

internal class GridReport : ActiveReport
{
	/// <summary>
	/// Public section references let callers reach the built sections by field instead of by name
	/// lookup in Sections.
	/// </summary>
	public  ReportHeader RpHeader;
	public  PageHeader PgHeader;
	/// <summary>
	/// Indexed by position in table.GroupedColumns; the section named "GroupHeader" plus that index
	/// is also the summary group name used by the matching footer's subtotals.
	/// </summary>
	private GroupHeader[] groupHeaders;
	public  Detail PgDetail;
	/// <summary>
	/// Same indexing as groupHeaders, although the footers are created from the highest index down.
	/// </summary>
	private GroupFooter[] groupFooters;
	public  PageFooter PgFooter;
	public  ReportFooter RpFooter;
	private  DataSet dataSet;
	/// <summary>
	/// Before AchieveSortData runs, this is a schema-only clone of the source table, or null when
	/// the source is already converted. Afterwards it is the table the report actually binds to and
	/// measures.
	/// </summary>
	private  DataTable dataTable;
	/// <summary>
	/// XML whose document element's children are shown as caption and value pairs in the page
	/// header; each child must carry at least one attribute.
	/// </summary>
	private  string parentXml;
	private  WebGridTable table;
	private  DynARInfo info;
	private  DynARFonts fonts;
	private  bool showParent;
	/// <summary>
	/// Keyed by column DataMember and holding only visible columns that are not grouped, so its
	/// Count is the number of detail columns in column layout.
	/// </summary>
	private  Hashtable columnWidths;
	/// <summary>
	/// Filled only for non-column layouts, holding each cell's layout height divided by 120.
	/// </summary>
	private  Hashtable rowHeights;
	/// <summary>
	/// Print width left after the proportional widths are summed; the last detail and footer box
	/// take it so the row spans the full width. It is zero for Excel.
	/// </summary>
	private  float widthRemainder;
	/// <summary>
	/// Captured right after SettingPaper has set PrintWidth, and used as the full line and label
	/// width in every section.
	/// </summary>
	private  float reportWidth;
	/// <summary>
	/// Subtotal boxes of group footer 0, the outermost group, collected so PageFooter_Function can
	/// clone them as page totals.
	/// </summary>
	private  ArrayList groupTotals;

	public GridReport(DataSet ds, WebGridTable wTable, string  parentRow, DynARInfo dynInfo)
	{
		// groupTotals must exist before BuildReport, because GroupFooter_Function adds to it.
		groupTotals = new ArrayList();
		info = dynInfo;
		// SettingPaper reads info, so info must be assigned first. It also sets PrintWidth, which
		// is read into reportWidth below.
		SettingPaper();
		dataSet = ds;
		table = wTable;
		// An empty DataMember falls back to the first table's name and is written back into the
		// grid table object itself.
		if(table.DataMember == "")
			table.DataMember = dataSet.Tables[0].TableName;

		// Only the exact string "true" in the table's "IsConverted" extended property counts as
		// converted. Any other value, or none, makes a structure-only copy that AchieveSortData
		// later passes through the converter.
		if (Convert.ToString(((Hashtable)dataSet.Tables[table.DataMember].ExtendedProperties)["IsConverted"]) != "true")
		{
			dataTable = dataSet.Tables[table.DataMember].Clone();
		}
		parentXml = parentRow;
		// Parent info is shown only when the XML is non-empty and info.IsShowParent is set;
		// otherwise showParent stays false.
		if (parentXml != null && parentXml != "")
		{
			if(info.IsShowParent)showParent = true;
		}
		else
		{
			showParent = false;
		}
		fonts = dynInfo.DynFonts;

		reportWidth = base.PrintWidth;
		// BuildReport is the last step because it depends on every field assigned above.
		BuildReport();
	}

	/// <summary>
	/// Fills columnWidths, rowHeights and widthRemainder. For screen or print output, raw widths
	/// are scaled in proportion to fill reportWidth. For Excel, each column is as wide as its
	/// widest measured text.
	/// </summary>
	private void SetColumnWidth()
	{
		float PrintWidth_2 = reportWidth;
		float sum = 0;
		float sumWidth = 0;
		double width = 0;
		string d = "";
		columnWidths = new Hashtable();
		rowHeights = new Hashtable();

		// Any ReportType other than "excel" takes this proportional path and returns early.
		if (info.ReportType != "excel")
		{
			foreach (WebGridColumn w in table.Columns)
			{
				d = w.DataMember;
				// Grouped columns are left out because their values are shown in the group
				// headers, and hidden columns are left out too.
				if (!IsColumn(d) || !w.Visible)
					continue;
				if (table.RowLayout == RowLayoutMode.Columns)
				{
					// A zero width means none was set, so the table's default column width is
					// used.
					if (w.Width.Value != 0)
						width = w.Width.Value;
					else
						width = table.ColumnWidthDefault.Value;
					sum += Convert.ToSingle(width);
				}
				else
				{
					// In non-column layouts the width comes from the column's layout cell. The row
					// height is also stored, and Add throws if one data member shows up twice.
					if (w.Width.Value != 0)
						width = GetLayoutWidth(d);
					else
						width = table.ColumnWidthDefault.Value;
					rowHeights.Add(d, GetLayoutHeight(d));
				}
				columnWidths.Add(d, width);
			}

			// For column-set layout the divisor is the sum of the set widths, not the sum of the
			// cell widths gathered above.
			if (table.RowLayout == RowLayoutMode.ColumnSet)
			{
				foreach (WebGridColumnSet t in table.ColumnSets)
				{
					sum = sum + Convert.ToSingle(t.Width.Value);
				}
			}

			foreach (WebGridColumn w in table.Columns)
			{
				d = w.DataMember;
				if (!IsColumn(d) || !w.Visible)
					continue;
				// Scales each width to its share of the print width. For example, raw widths 100
				// and 300 with a print width of 8 give 100/400*8 = 2 and 300/400*8 = 6.
				columnWidths[d] = Convert.ToSingle(columnWidths[d]) / sum * PrintWidth_2;
				sumWidth = sumWidth + Convert.ToSingle(columnWidths[d]);
			}
			// Float rounding can leave a small gap between the scaled widths and the print width;
			// this difference is added to the last box.
			widthRemainder = PrintWidth_2 - sumWidth;
			return;
		}

		float measured = 0f;
		float maxWidth = 0f;
		// The Page serves only as a text measurer; measureBox serves only to turn the chosen font
		// into a Font object.
		Page page = new Page();
		TextBox measureBox = new TextBox();
		foreach (WebGridColumn w in table.Columns)
		{
			d = w.DataMember;
			if (!IsColumn(w.DataMember) || !w.Visible)
				continue;
			// The column's own header font is used unless it is empty, in which case the table's
			// header font is used; a font set in DynARFonts takes precedence over both.
			Back_Set_FontInfo_TextBox(measureBox, fonts.HeaderFont, w.HeaderStyle.IsFontEmpty() ? w.Table.HeaderStyle.Font : w.HeaderStyle.Font);
			page.Font = measureBox.Font;
			// The caption width plus 0.2 padding is the starting minimum, so a column is never
			// narrower than its heading.
			maxWidth = page.MeasureText(w.Caption).Width + 0.2f;
			Back_Set_FontInfo_TextBox(measureBox, fonts.DetailFont, w.CellStyle.IsFontEmpty() ? w.Table.RowStyle.Font : w.CellStyle.Font);
			page.Font = measureBox.Font;
			// Reads dataTable, which BuildReport has already set through AchieveSortData before
			// this runs. Every row is measured, so the cost grows with the row count.
			foreach (DataRow row in dataTable.Rows)
			{
				measured = page.MeasureText(row[d].ToString()).Width + 0.2f;
				if (measured > maxWidth)
					maxWidth = measured;
			}
			columnWidths.Add(d, maxWidth);
		}
		// Excel widths are not scaled to a page, so there is nothing to spread.
		widthRemainder = 0f;
	}

	/// <summary>
	/// Returns the height of the first layout cell bound to the member, searching set by set,
	/// divided by 120. For example, a height of 240 gives 2, and no match gives 0.
	/// </summary>
	private float GetLayoutHeight(string member)
	{
		float height = 0f;
		foreach (WebGridColumnSet wSet in table.ColumnSets)
		{
			foreach (WebGridRowLayout wRow in wSet.Layout)
			{
				if (wRow.ColumnMember == member)
				{
					height = wRow.Height;
					break;
				}
			}
			// The outer search stops only on a nonzero height, so a matching cell with height 0
			// lets the search carry on into later sets.
			if (height != 0f)
				break;
		}
		return height / 120f;
	}

	/// <summary>
	/// Same search as GetLayoutHeight, but the width is returned raw; SetColumnWidth scales it
	/// instead of dividing by 120.
	/// </summary>
	private float GetLayoutWidth(string member)
	{
		float width = 0f;
		foreach (WebGridColumnSet wSet in table.ColumnSets)
		{
			foreach (WebGridRowLayout wRow in wSet.Layout)
			{
				if (wRow.ColumnMember == member)
				{
					width = wRow.Width;
					break;
				}
			}
			if (width != 0f)
				break;
		}
		return width;
	}

	/// <summary>
	/// Applies paper kind and margins from info, then sets PrintWidth. For Excel it is a fixed wide
	/// value; otherwise it comes from the page size and orientation.
	/// </summary>
	void SettingPaper()
	{
	  if (!info.DynPaperKind.Equals(null))
		  PageSettings.PaperKind= info.DynPaperKind;
	  // The margins are copied into a new Margins object rather than assigned by reference.
	  if (info.DynMargins != null)
	  {
	        float Left1 = info.DynMargins.Left; 
	        float Top1 = info.DynMargins.Top; 
	        float Right1 = info.DynMargins.Right;
	        float Bottom1 = info.DynMargins.Bottom;

	        Margins mr1 =  new Margins(Left1, Top1 ,Right1 ,Bottom1) ;
	        PageSettings.Margins = mr1;
	  }
	  // Excel output skips orientation and uses a fixed print width of 2000, so columns are not
	  // squeezed onto a page.
	  if (info.ReportType == "excel")
	  {
		  PrintWidth = 2000;
		  // With paging disabled, the top and bottom margins are zeroed so there are no gaps
		  // between what would have been pages.
		  if (info.DisablePaging)
		  {
			  PageSettings.Margins.Top = 0;
			  PageSettings.Margins.Bottom = 0;
		  }
		  return;
	  }

	  // Maps the grid's orientation enum to the report's; any value other than Default or
	  // Landscape becomes Portrait.
	  if (info.DynPageOrientation == NorroRa.WebUI.WebGrid.PageOrientation.Default)
		  PageSettings.Orientation = DocumentOrientation.Default;
	  else if (info.DynPageOrientation == NorroRa.WebUI.WebGrid.PageOrientation.Landscape)
		  PageSettings.Orientation = DocumentOrientation.Landscape;
	  else
		  PageSettings.Orientation = DocumentOrientation.Portrait;

	  float paperSize;
	  if (PageSettings.Orientation != DocumentOrientation.Landscape)
		  paperSize = PageSettings.PaperWidth;
	  else
		  paperSize = PageSettings.PaperHeight;

	  // For example, 8.5 wide paper in portrait with 1 inch left and right margins gives a print
	  // width of 8.5 - 1 - 1 = 6.5.
	  Margins mr =  PageSettings.Margins;
	  // For a portrait or default page, the printable width is the paper width minus the left and
	  // right margins. For landscape the paper height is used, as the page is turned.
	  PrintWidth = paperSize - mr.Left - PageSettings.Margins.Right;
	}

	/// <summary>
	/// Returns the bound table's default view sorted by the grouped columns, so rows sharing a
	/// group value sit together and each group header starts a group only once. It also sets
	/// dataTable to the table being reported.
	/// </summary>
	DataView AchieveSortData()
	{
	  string  GroupColumns="";
	  // Builds a comma-joined sort key; groups "Region" and "City" give "Region,City," before the
	  // trailing comma is cut.
	  foreach(WebGridGroup cGroup in table.GroupedColumns)
	         GroupColumns += cGroup.ColumnMember+",";

	  // An already converted table is used directly; otherwise the clone from the constructor is
	  // passed through WGridTableConvertManager and its result is used.
	  if (Convert.ToString(((Hashtable)dataSet.Tables[table.DataMember].ExtendedProperties)["IsConverted"])=="true")
	  {
	        dataTable = dataSet.Tables[table.DataMember];
	  }
	  else
	  {
	        dataTable = (DataTable)WGridTableConvertManager.Convert(table,dataTable,"DataTable",false);
	  }

      // DefaultView is the table's shared view, so the sort set below also applies to other users
      // of that view.
      DataView dv= dataTable.DefaultView;

      if(GroupColumns.Length> 0)
	  {
	         // Removes the trailing comma; with no groups the length is zero and the view is left
	         // unsorted.
	         GroupColumns = GroupColumns.Substring(0,GroupColumns.Length - 1);
	         dv.Sort=GroupColumns;
	  }
	  return dv;
	}

	/// <summary>
	/// Assembles all sections. The order of the Sections.Add calls sets the section order in the
	/// report, and group footers must be built before the page footer.
	/// </summary>
	void BuildReport()
	{
   	  // The data source is bound first; AchieveSortData also sets dataTable, which the Excel width
   	  // measuring in SetColumnWidth reads.
   	  DataSource = AchieveSortData();
   	  DataMember = table.DataMember;

      // Widths must exist before any header, detail or footer builder places a control.
      SetColumnWidth();

	  // Without paging, the column headings appear once, in the report header. With paging, the
	  // report header is hidden and a repeating page header carries the title, parent info, date
	  // and headings.
	  if (info.DisablePaging)
	  {
   	        Sections.Add(SectionType.ReportHeader, "ReportHeader");
   	        RpHeader = (ReportHeader)Sections["ReportHeader"];
   	        // Headings start at 0.015, with lines at the top and below them.
   	        ByOrder_VertLine(RpHeader, 0.015f, new PointF(0.007f, 0f), new PointF(0.007f, 0.261f));
   	        Back_Set_SctionTypeOf_ReportFooter(RpHeader);
	  } 
	  else
	  {
   	        Sections.Add(SectionType.ReportHeader, "ReportHeader");
   	        RpHeader = (ReportHeader)Sections["ReportHeader"];
   	        // A zero-height, invisible report header keeps the section present without taking
   	        // space.
   	        RpHeader.Height = 0;
   	        RpHeader.Visible = false;
   	        Sections.Add(SectionType.PageHeader, "PageHeader");
   	        PgHeader = (PageHeader) Sections["PageHeader"];
   	        // The date text is filled in each time the page header formats, not while it is being
   	        // built.
   	        PgHeader.Format += new EventHandler(PgHeader_Format);
   	        Back_Set_SctionTypeOf_ReportFooter(PgHeader);
   	        StaticPageHeader();
	  }

      // Each group level gets a header named GroupHeader0, GroupHeader1 and so on, with index 0
      // being the first grouped column.
      if(table.GroupedColumns != null)
	  {
            int cCount = 0;
            groupHeaders = new GroupHeader[table.GroupedColumns.Count];
            foreach (WebGridGroup wc in table.GroupedColumns)
            {
   	           Sections.Add(SectionType.GroupHeader, "GroupHeader"+ cCount.ToString());
   	           groupHeaders[cCount] = (GroupHeader)Sections["GroupHeader" + cCount.ToString()];
   	           Back_Set_SctionTypeOf_ReportFooter(groupHeaders[cCount]);
	           GroupHeaderSetting(groupHeaders[cCount],wc, cCount);
   	           // Keeps the group header on the same page as its first detail row.
   	           groupHeaders[cCount].GroupKeepTogether = GroupKeepTogether.FirstDetail;
	           groupHeaders[cCount].KeepTogether = false ;
		       // Rewrites the group caption as "member : value" at render time.
		       groupHeaders[cCount].Format +=new EventHandler(Translate_Header);
 	           groupHeaders[cCount].Height = 0.4f ;
                cCount++;
            }
	  }

	  Sections.Add(SectionType.Detail, "Detail");
	  PgDetail = (Detail)Sections["Detail"];
	  Back_Set_SctionTypeOf_ReportFooter(PgDetail);
	  PgDetail.KeepTogether =false;
	  DetailSetting();

      if(table.GroupedColumns != null)
	  {
            groupFooters = new GroupFooter[table.GroupedColumns.Count];
            // Footers are added from the last index down, so the innermost group's footer comes
            // right after the detail section and the outermost comes last.
            for (int i = table.GroupedColumns.Count - 1; i > -1; i--)
            {
               Sections.Add(SectionType.GroupFooter, "GroupFooter" + i.ToString());
               groupFooters[i] = (GroupFooter)Sections["GroupFooter" + i.ToString()];
               Back_Set_SctionTypeOf_ReportFooter(groupFooters[i]);
               // Footers are always created; the subtotal boxes go in only when GroupTotalVisible
               // is set.
               if (table.GroupTotalVisible)
                   GroupFooter_Function(groupFooters[i], i);
               groupFooters[i].KeepTogether = false;
               groupFooters[i].SizeToFit(true);
            }
	  }

	  // The page footer exists only when paging; it is built after the group footers so
	  // groupTotals is already filled.
	  if (!info.DisablePaging)
	  {
	        Sections.Add(SectionType.PageFooter, "PageFooter");
	        PgFooter = (PageFooter)Sections["PageFooter"];
	        Back_Set_SctionTypeOf_ReportFooter(PgFooter);
	        PgFooter.Height = 0.708f;
	        PgFooter.Format += new EventHandler(PgFooter_Format);
	        PageFooter_Function();
	  }

	  // A report footer is added either way; when column footers are hidden it has zero height and
	  // is not visible.
	  if (!table.IsColumnFootersVisible)
	  {
	        Sections.Add(SectionType.ReportFooter, "ReportFooter");
	        RpFooter = (ReportFooter)Sections["ReportFooter"];
	        RpFooter.Height = 0;
	        RpFooter.Visible = false;
	  }
	  else
	  {
	        Sections.Add(SectionType.ReportFooter, "ReportFooter");
	        RpFooter = (ReportFooter)Sections["ReportFooter"];
	        RpFooter.Height=0.3f;
	        RpFooter.KeepTogether = false;
	        Back_Set_SctionTypeOf_ReportFooter(RpFooter);
	        ReportFooter_Function(RpFooter);
	  }
	}

	/// <summary>
	/// Removes every character in the set from the text, so member names become usable control
	/// names. For example, "Unit Price (%)" becomes "UnitPrice".
	/// </summary>
	string StripSymbols(string originString)
	{
        string HNString = " ,.#-/()+-%^&~`!@*/?.,';:\"|[]{}";
        for (int i = 0; i < HNString.Length;i++ )
        {
            originString = originString.Replace(HNString[i].ToString(), "");
        }
  	   return originString;
	}

	/// <summary>
	/// Draws the column headings for section s between two full-width lines. The first line is at
	/// tLocation1; the second is at tLocation2, pushed down by the total layout row height.
	/// Headings are placed BlankHeader down from the section top.
	/// </summary>
	void ByOrder_VertLine(Section s,float BlankHeader,PointF tLocation1,PointF tLocation2)
	{
		Line tLine1= new Line();
		tLine1.Name = "ln1";
		tLine1.Location = tLocation1;
		tLine1.X2 = reportWidth;
		s.Controls.Add(tLine1);

		float rowsHeight = 0;
		float chk = 0;
		Label lbl = null;

		// In column layout, the labels run left to right using the scaled widths. rowsHeight stays
		// 0, so the second line sits exactly at tLocation2.
		if (table.RowLayout == RowLayoutMode.Columns)
		{
			foreach (WebGridColumn w in table.Columns)
			{
				if (!IsColumn(w.DataMember) || !w.Visible)
					continue;
				lbl = new Label();
				lbl.Name = "lbl" + StripSymbols(w.Name);
				lbl.Text = w.Caption;
				lbl.Top = BlankHeader;
				lbl.Left = chk;
				lbl.MultiLine = true;
				lbl.WordWrap = true;
				lbl.Width = Convert.ToSingle(columnWidths[w.DataMember]);
				Back_Set_FontInfo_Label(lbl,fonts.HeaderFont,w.HeaderStyle.IsFontEmpty()?w.Table.HeaderStyle.Font :w.HeaderStyle.Font);
				// Bold is appended only when not already in the style string, to avoid a repeated
				// declaration.
				if(lbl.Style.IndexOf("FONT-WEIGHT: bold;")<0)
					lbl.Style += "FONT-WEIGHT: bold;";
				lbl.Visible = true;
				s.Controls.Add(lbl);
				chk = chk + lbl.Width;
			}
		}
		else
		{
			// setLeft is the running left edge of the current column set, in layout units divided
			// by 120.
			float setLeft = 0;
			foreach (WebGridColumnSet wSet in table.ColumnSets)
			{
				// When set headers show, each set gets a caption label 0.2 high, and the cell
				// labels move down by that 0.2.
				if(table.ColumnSetSettings.ShowHeaders==ColumnVisibility.Yes)
				{
					lbl = new Label();
					lbl.Name = "lbl"+StripSymbols(wSet.Name);
					lbl.Text = wSet.Caption;
					lbl.Top = BlankHeader;
					lbl.Left = setLeft;
					// The set caption spans the set's width divided by 120; for example, 480 gives
					// 4.
					lbl.Width = Convert.ToSingle(wSet.Width.Value / 120);
					lbl.Height = 0.2F;
					lbl.MultiLine = true;
					lbl.WordWrap = true;
					Back_Set_FontInfo_Label(lbl,fonts.HeaderFont,wSet.HeaderStyle.Font);
					if(lbl.Style.IndexOf("FONT-WEIGHT: bold;")<0)
						lbl.Style += "FONT-WEIGHT: bold;";
					lbl.Visible = true;
					s.Controls.Add(lbl);
				}

				foreach(WebGridRowLayout wRow in wSet.Layout)
				{
					// Spanned cells are covered by another cell, so they get no label and do not
					// count toward rowsHeight.
					if (wRow.Spanned != RowLayoutSpan.None)
						continue;
					if (wRow.ColumnMember != "")
					{
						lbl = new Label();
						lbl.Name = "lbl" + StripSymbols(wRow.Column.Name); 
						lbl.Text = wRow.Column.Caption;
						// Top is the sum of the heights above this cell in the same column, plus
						// the heading offset, plus 0.2 if set captions are shown.
						lbl.Top = HeightSum(wSet,wRow) + BlankHeader + (table.ColumnSetSettings.ShowHeaders==ColumnVisibility.Yes?0.2f:0);
						lbl.Left = WidthSum(wSet,wRow) + setLeft;
						lbl.Width = Convert.ToSingle(columnWidths[wRow.ColumnMember]);
						lbl.Height = Convert.ToSingle(rowHeights[wRow.ColumnMember]);
						lbl.MultiLine = true;
						lbl.WordWrap = true;
						Back_Set_FontInfo_Label(lbl,fonts.HeaderFont,wRow.Column.HeaderStyle.IsFontEmpty()?wRow.Column.Table.HeaderStyle.Font :wRow.Column.HeaderStyle.Font);
						if(lbl.Style.IndexOf("FONT-WEIGHT: bold;")<0)
							lbl.Style += "FONT-WEIGHT: bold;";
						lbl.Visible = true;
						s.Controls.Add(lbl);
					}
					// Only cells in column 0 add to rowsHeight, so each row is counted once per
					// set. The total still adds up across all sets.
					if (wRow.Col != 0)
						continue;
					rowsHeight = rowsHeight + wRow.Height;
				}
				setLeft = setLeft + Convert.ToSingle(wSet.Width.Value) / 120;
			}
		}

		// For example, two sets, each with two column-0 rows of height 120, give 480/120 = 4 below
		// tLocation2.
		rowsHeight = rowsHeight / 120;
		Line tLine2 = new Line();
		tLine2.Name = "ln2";
		tLine2.Location = new PointF(tLocation2.X, tLocation2.Y + rowsHeight);
		tLine2.X2 = reportWidth;
		s.Controls.Add(tLine2);
	}

	/// <summary>
	/// Top offset of a layout cell, found by summing the heights of cells in the same Col with a
	/// lower Row. For example, rows of 120 and 240 above give 360/120 = 3.
	/// </summary>
	float HeightSum(WebGridColumnSet tColumnSet,WebGridRowLayout cWGRowLayout)
	{
   		float sum = 0;
   	foreach(WebGridRowLayout wRow in tColumnSet.Layout)
   	{
   		if(wRow.Col == cWGRowLayout.Col && wRow.Row < cWGRowLayout.Row)
   		{
   		 	sum = sum + wRow.Height;
   		}
   	}

	return sum / 120;
	}

	/// <summary>
	/// Left offset of a layout cell, found by summing the widths of cells in the same Row with a
	/// lower Col, then dividing by 120.
	/// </summary>
	float WidthSum(WebGridColumnSet tColumnSet,WebGridRowLayout cWGRowLayout)
	{
   		float sum = 0;
   	foreach(WebGridRowLayout wRow in tColumnSet.Layout)
   	{
   		if(wRow.Row == cWGRowLayout.Row && wRow.Col < cWGRowLayout.Col)
   		{
   		 	sum = sum + wRow.Width;
   		}
   	}

	return sum / 120;
	}

	/// <summary>
	/// Fills the paged page header with the centred title, the optional parent info block, the
	/// optional date caption and value, and then the column headings placed below whatever came
	/// before.
	/// </summary>
	void StaticPageHeader()
	{
	  PointF dateCaptionLocation, dateLocation, lineStart, lineEnd;
	  float headerBottom = 0;

   	  Label PH_2 = new Label();
   	  PH_2.Name = "lblTitle";
	  PH_2.Alignment = TextAlignment.Center;
   	  PH_2.VerticalAlignment = VerticalTextAlignment.Middle;
   	  PH_2.Width = reportWidth;
      PH_2.Height = 0.313f;
      // The title sits 0.281 from the top and spans the full report width.
      PH_2.Top = 0.281f;
   	  PH_2.Text = table.Caption;
   	  Back_Set_FontInfo_Label(PH_2,fonts.TitleFont,table.HeaderStyle.Font);

      if( PH_2.Style.IndexOf("TEXT-ALIGN: center;")<0)
   	  PH_2.Style += "TEXT-ALIGN: center;";
      if( PH_2.Style.IndexOf("FONT-WEIGHT: bold;")<0)
   	  PH_2.Style += "FONT-WEIGHT: bold;";
      PgHeader.Controls.Add(PH_2);

	  float pos = 0;
	  if (showParent)
	  {
   	        float pos2 = 0;
   	        // Parent pairs start 0.861 down; pos2 is the horizontal slot, and each pair takes 2
   	        // units: a caption 1 wide, then the value 1 to the right.
   	        float pos1 = 0.861f;
	        XmlDocument rxmld = new XmlDocument();
   	        rxmld.LoadXml(parentXml);

   	        foreach(XmlNode xn in rxmld.DocumentElement.ChildNodes)
   	        {
		        Label lbl = new Label();
                	// Each pair takes its caption from the node's first attribute and its value
                	// from the node's inner text.
                	lbl.Text = xn.Attributes[0].InnerText;
     	        	lbl.Name = "lblP" + xn.Attributes[0].InnerText;
      		Back_Set_FontInfo_Label(lbl,fonts.ParentInfoFont,table.HeaderStyle.Font);
      	        lbl.Location = new PointF(pos2, pos1);
      	        lbl.Width = 1;
      	        PgHeader.Controls.Add(lbl);
      	        // pos ends up 0.2 below the last pair's row, which marks the bottom of the parent
      	        // block.
      	        pos = lbl.Location.Y + 0.2f;

	        	Label lblContent = new Label();
   	        	if (parentXml != null)
	  	        {
	        	        lblContent.Text = ": " + xn.InnerText;
	        	        lblContent.Name = "lblPDt" + xn.Attributes[0].InnerText;
	        	        Back_Set_FontInfo_Label(lblContent,fonts.ParentInfoFont,table.HeaderStyle.Font);
	         	        lblContent.Location = new PointF(pos2 + 1, pos1);
	        	        PgHeader.Controls.Add(lblContent);
	        	}
	        	else
	        	{
	                lbl.Text = lbl.Text + " : ";
	        	}
                     pos2 = pos2 + 2;
		// After two pairs pos2 reaches 4, so it wraps to 0 and the next row starts 0.2 lower.
		// Three nodes land at (0, 0.861), (2, 0.861) and (0, 1.061).
		if(pos2 % 4 != 0)
	                     continue;
		pos2 = 0;
		pos1 = pos1 + 0.2f;
   	        }
	  }

	  // pos is above zero only when parent pairs were added. The headings then move below them,
	  // and the date moves to the row just above.
	  if (pos > 0)
	  {
	        lineStart = new PointF(0.007f, pos);
	        lineEnd = new PointF(0.007f, pos + 0.261f);
	        // The date caption sits 1.438 from the right edge with width 0.438, ending where the
	        // 1-wide date value begins.
	        dateCaptionLocation = new PointF(reportWidth - 1.438f, pos - 0.2f);
	        dateLocation = new PointF(reportWidth - 1f, pos - 0.2f);
	        headerBottom = pos + 0.035f;
	  }
	  else
	  {
	        lineStart = new PointF(0.007f, 0.861f);
	        lineEnd = new PointF(0.007f, 1.122f);
	        dateCaptionLocation = new PointF(reportWidth - 1.438f, 0.65f);
	        dateLocation = new PointF(reportWidth - 1f, 0.65f);
	        headerBottom = 0.896f;
	  }

   	  // The date labels are created only when IsAlwaysShowTime is set; PgHeader_Format fills in
   	  // the value.
   	  if(info.IsAlwaysShowTime)
   	  {
		     Label Lb = new Label();
		     Lb.Width = .438f;
   	        Lb.Name = "lblDate";
         Lb.Location = dateCaptionLocation;
		    Back_Set_FontInfo_Label(Lb,fonts.DateCaptionFont,null);
         Lb.Text = info.DynReportCaptions.DateCaption;
		 	Lb.Alignment = TextAlignment.Right;
   		    PgHeader.Controls.Add(Lb);

		     Label lblDateData0 = new Label();
		     lblDateData0.Width = 1;
   	           lblDateData0.Name = "lblDateData";
   	           lblDateData0.Location = dateLocation;
   	           lblDateData0.Alignment = TextAlignment.Right;
		        Back_Set_FontInfo_Label(lblDateData0,fonts.DateCaptionFont,null);
   		    PgHeader.Controls.Add(lblDateData0);
   	  }

	  // The header's own layout heights decide where the headings and their closing line go.
	  ByOrder_VertLine(PgHeader, headerBottom, lineStart, lineEnd);
	}

	/// <summary>
	/// Runs for each page header. It finds the date label by its name "lblDateData" and writes the
	/// current time using the caption format, with the grid's culture when one is set.
	/// </summary>
	private void PgHeader_Format(object sender, EventArgs eventArgs)
	{
	  bool isVisible;
	  isVisible = info.IsAlwaysShowTime;

	  if (isVisible)
	  {
		  string d = info.DynReportCaptions.DateCaptionFormat;
		  Label lbl;
          PageHeader DetailHeader0 = PgHeader;
          lbl = (Label)DetailHeader0.Controls["lblDateData"];

		  if (table.Layout.Culture == null)
		  {
			  lbl.Text = DateTime.Now.ToString(info.DynReportCaptions.DateCaptionFormat);
		  }
		  else
		  {
			  lbl.Text = DateTime.Now.ToString(d, table.Layout.Culture);
		  }
	  }
	}

	/// <summary>
	/// Adds one bound text box per visible, ungrouped column to the detail section, using the same
	/// positions as the headings so the values line up under them.
	/// </summary>
	void DetailSetting()
	{
	  TextBox d = null;
	  int f = 0;
	  float width = 0;
	  float HPoint = 0;

        if (table.RowLayout == RowLayoutMode.Columns)
        { 
	       foreach(WebGridColumn w in table.Columns)
   	       {
            if (!IsColumn(w.DataMember) || !w.Visible)
                continue;
            width = Convert.ToSingle(columnWidths[w.DataMember]);
            d = new TextBox();
            d.Name = "txt" + StripSymbols(w.DataMember);
            d.CanShrink = true;
            d.CanGrow = true;
            d.Left = HPoint;
            d.Top = 0f;
            // Only the last column takes widthRemainder; f counts the placed boxes, and
            // columnWidths holds exactly those columns.
            if (columnWidths.Count != f + 1)
                d.Width = width;
            else
                d.Width = width + widthRemainder;
            d.MultiLine = true;
            d.WordWrap = true;
            d.DataField = w.DataMember;
            if(info.IsEnableDataFormatString)
                d.OutputFormat = w.DataFormatString;
   	      	Back_Set_FontInfo_TextBox(d,fonts.DetailFont,w.CellStyle.IsFontEmpty()?w.Table.RowStyle.Font :w.CellStyle.Font);
		PgDetail.Controls.Add(d);
            HPoint = HPoint + Convert.ToSingle(columnWidths[w.DataMember]);
            f++;
         }
        }
        else
        { 
            // In set layout, each box is placed as its heading is, but without the header offset,
            // and HPoint moves by each set's width divided by 120.
            HPoint = 0;
	       foreach(WebGridColumnSet wSet in table.ColumnSets)
	       {
	      	  foreach(WebGridRowLayout wRow in wSet.Layout)
   	      	    {
	      	        if(wRow.Spanned != RowLayoutSpan.None) continue;
	      	        if(wRow.ColumnMember == null) continue;
	      	        if(wRow.ColumnMember == "" || !IsColumn(wRow.ColumnMember)) continue;
	      	        if(!wRow.Column.Visible) continue;
   	      		d = new TextBox();
	      		d.Name = "txt" + StripSymbols(wRow.ColumnMember);
      			d.CanShrink = true;
  			d.CanGrow = true;
      			d.Top = HeightSum(wSet,wRow);
      			d.Left = WidthSum(wSet,wRow)+HPoint;
	      		d.Width = Convert.ToSingle(columnWidths[wRow.ColumnMember]);
	      		d.Height =  Convert.ToSingle(rowHeights[wRow.ColumnMember]);
				d.MultiLine = true;
				d.WordWrap = true;
   				 if(wRow.ColumnMember.Trim() !="")
   				      d.DataField = wRow.ColumnMember;
   				if(info.IsEnableDataFormatString)
   				      d.OutputFormat = wRow.Column.DataFormatString;
   				Back_Set_FontInfo_TextBox(d,fonts.DetailFont,wRow.Column.CellStyle.IsFontEmpty()?wRow.Column.Table.RowStyle.Font :wRow.Column.CellStyle.Font);
				PgDetail.Controls.Add(d);
	      		}
	      		// The set's left edge moves on even when none of its cells produced a box.
	      		HPoint = HPoint + Convert.ToSingle(wSet.Width.Value) / 120;
	       }
        }
	}

	/// <summary>
	/// Returns false for any member that is one of the grouped columns, so those are left out of
	/// headings, detail and totals.
	/// </summary>
	private bool IsColumn(string cName)
	{
		foreach (WebGridGroup wc in table.GroupedColumns)
		  if (wc.ColumnMember == cName)	return false;
	   return true;
	}

	/// <summary>
	/// Fills the report footer with a full-width line and a grand-total box for each visible,
	/// ungrouped column that has an aggregate function.
	/// </summary>
	void ReportFooter_Function(ReportFooter footer)
	{
	  TextBox PgForallColumn2 = null;
	  int j = 0;
	  float width = 0;
	  float FooterWidth = 0;

	  Line tLine = new Line();
	  tLine.Name = "lnrpFooter1" + footer.Name;
	  tLine.Location = new PointF(0,0);
	  tLine.X2 = reportWidth; 
	  footer.Controls.Add(tLine);

	  // FooterWidth and j advance for every visible, ungrouped column, even one without a total,
	  // so each box stays under its own column.
	  if (table.RowLayout == RowLayoutMode.Columns)
	  {
		 foreach(WebGridColumn Header1 in table.Columns)
		 { 
		  if (!IsColumn(Header1.DataMember) || !Header1.Visible)
			  continue;
		  if (Header1.AggregateFunction != AggregateFunctions.None)
		  {
		  width = Convert.ToSingle(columnWidths[Header1.DataMember]);
		  PgForallColumn2 = new TextBox();	
		  PgForallColumn2.Name = "txtrpF" + StripSymbols(Header1.DataMember);
		  PgForallColumn2.CanShrink = true;
		  PgForallColumn2.CanGrow = true;
		  PgForallColumn2.Left = FooterWidth;
		  PgForallColumn2.Top = 0;
		  // The same last-column test as DetailSetting, so the final total also takes
		  // widthRemainder.
		  if (columnWidths.Count == j+1)
			  PgForallColumn2.Width = width + widthRemainder;
		  else
			  PgForallColumn2.Width = width;
		  PgForallColumn2.MultiLine = true;
		  PgForallColumn2.WordWrap = true;
		  PgForallColumn2.DataField = Header1.DataMember;
		  if(info.IsEnableDataFormatString)
			  PgForallColumn2.OutputFormat = Header1.DataFormatString;
		  // SummaryRunning.All with GrandTotal totals across the whole report, not per page or
		  // group.
		  PgForallColumn2.SummaryFunc = SummaryFunctionMapper.GetSummaryFunction(Header1.AggregateFunction);
		  PgForallColumn2.SummaryRunning = SummaryRunning.All;
		  PgForallColumn2.SummaryGroup = "rpFooter";
		  PgForallColumn2.SummaryType = SummaryType.GrandTotal;
   		  Back_Set_FontInfo_TextBox(PgForallColumn2,fonts.FooterFont,Header1.FooterStyle.IsFontEmpty()?Header1.Table.FooterStyle.Font :Header1.FooterStyle.Font);
		  RpFooter.Controls.Add(PgForallColumn2);
		  }
		  FooterWidth = FooterWidth + Convert.ToSingle(columnWidths[Header1.DataMember]);
		  j++;
		 }
	   }
	   else
	   {
       // In set layout, ander is the running left edge of the set, matching HPoint in
       // DetailSetting.
       float ander = 0f;
       foreach(WebGridColumnSet wSet in table.ColumnSets)
       {
        foreach(WebGridRowLayout wRow in wSet.Layout)
        {
         if(wRow.Column == null) continue;
         if(wRow.Spanned != RowLayoutSpan.None || !IsColumn(wRow.ColumnMember)) continue;
         if(!wRow.Column.Visible || wRow.ColumnMember == null) continue;
         if(wRow.ColumnMember == "") continue;
         if(wRow.Column.AggregateFunction == AggregateFunctions.None) continue;

			  PgForallColumn2 = new TextBox();
			  PgForallColumn2.Name = "txtrpF" + StripSymbols(wRow.ColumnMember);
			  PgForallColumn2.CanShrink = true;
			  PgForallColumn2.CanGrow = true;
			  PgForallColumn2.Top = HeightSum(wSet,wRow);
			  PgForallColumn2.Left = WidthSum(wSet,wRow)+ander;
			  PgForallColumn2.Width = Convert.ToSingle(columnWidths[wRow.ColumnMember]);
			  PgForallColumn2.Height = Convert.ToSingle(rowHeights[wRow.ColumnMember]);
			  PgForallColumn2.MultiLine = true;
			  PgForallColumn2.WordWrap = true;
			  if(wRow.ColumnMember.Trim() !="")
			     PgForallColumn2.DataField = wRow.ColumnMember;
			  if(info.IsEnableDataFormatString)
				PgForallColumn2.OutputFormat = wRow.Column.DataFormatString;
			  PgForallColumn2.SummaryFunc = SummaryFunctionMapper.GetSummaryFunction(wRow.Column.AggregateFunction);
			  PgForallColumn2.SummaryRunning = SummaryRunning.All;
			  PgForallColumn2.SummaryGroup = "rpFooter";
			  PgForallColumn2.SummaryType = SummaryType.GrandTotal;
   			Back_Set_FontInfo_TextBox(PgForallColumn2,fonts.FooterFont,wRow.Column.FooterStyle.IsFontEmpty()?wRow.Column.Table.FooterStyle.Font :wRow.Column.FooterStyle.Font);
				 RpFooter.Controls.Add(PgForallColumn2);
		}
   			ander = ander + Convert.ToSingle(wSet.Width.Value) / 120;
	   }
	  }
	}

	/// <summary>
	/// Builds the page footer: optional page totals, a separator line, and the page caption and
	/// number labels, all shifted down by 0.2 when totals are present.
	/// </summary>
	void PageFooter_Function()
	{
	  TextBox CGroupPageCount;
	  Line tLine;
	  float pos = 0;

	  // Page totals copy the outermost group's total boxes, collected in groupTotals. This only
	  // works because the group footers are built before the page footer.
	  if (info.IsAlwaysShowTotalPage && groupTotals.Count > 0)
	  {
	     // Page totals need both IsAlwaysShowTotalPage and at least one outermost group subtotal;
	     // without grouping or aggregates, this block is skipped.
	     tLine = new Line();
	     tLine.Name = "lnPgFooter1";
   		 tLine.Location = new PointF(0, 0);
   	   tLine.X2 = reportWidth; 
   		 PgFooter.Controls.Add(tLine);

	   int c = 0;
	   while (c < groupTotals.Count)
	   {
  	     TextBox groupBox = (TextBox)groupTotals[c];
  	     CGroupPageCount = new TextBox();
  	     // Every layout and format property is copied from the group box, so each page total sits
  	     // exactly under its column.
  	     CGroupPageCount.Name = groupBox.Name;
  	     CGroupPageCount.CanShrink = groupBox.CanShrink;
  	     CGroupPageCount.CanGrow = groupBox.CanGrow;
  	     CGroupPageCount.Left = groupBox.Left;
  	     CGroupPageCount.Top = groupBox.Top;
  	     CGroupPageCount.Width = groupBox.Width;
  	     CGroupPageCount.Height = groupBox.Height;
  	     CGroupPageCount.MultiLine = groupBox.MultiLine;
  	     CGroupPageCount.WordWrap = groupBox.WordWrap;
  	     CGroupPageCount.DataField = groupBox.DataField;
  	     CGroupPageCount.OutputFormat = groupBox.OutputFormat;
  	     CGroupPageCount.SummaryFunc = groupBox.SummaryFunc;
  	     CGroupPageCount.Style = groupBox.Style;
  	     CGroupPageCount.Font = groupBox.Font;
           // A copy of the group box with the group cleared and switched to a page total gives a
           // per-page sum. The copy is added to the page footer here.
           CGroupPageCount.SummaryGroup = "";
           CGroupPageCount.SummaryRunning = SummaryRunning.Group;
           CGroupPageCount.SummaryType = SummaryType.PageTotal;
   		   PgFooter.Controls.Add(CGroupPageCount);
		     c++;
	   }
   	   // Shifts the separator and page labels below the row of page totals.
   	   pos = 0.2f;
	  }

   	   Line lnPgFooter2 = new Line();
   		 lnPgFooter2.Name = "lnPgFooter2";
   	   lnPgFooter2.Location = new PointF(0, 0 + pos);
   	   lnPgFooter2.X2 = reportWidth; 
	   PgFooter.Controls.Add(lnPgFooter2);

       // The caption is 1.438 from the right edge, and the number label takes the last 1 of width.
       Label Lb = new Label();
       Lb.Width = .438f;
       Lb.Name = "lblPage";
       Lb.Location = new PointF(reportWidth-1.438f,0.1f+pos);
       Lb.Text = info.DynReportCaptions.PageCountCaption;
       Back_Set_FontInfo_Label(Lb,fonts.PageCountCaptionFont,null);
       Lb.Alignment = TextAlignment.Right;

       // Text stays empty here; PgFooter_Format sets it for each page.
       Label lblPageData3 = new Label();
       lblPageData3.Width = 1;
       lblPageData3.Name = "lblPageData";
       lblPageData3.Location = new PointF(reportWidth-1, 0.1f + pos);
       lblPageData3.Alignment = TextAlignment.Right;
       Back_Set_FontInfo_Label(lblPageData3,fonts.PageCountCaptionFont,null);

       PgFooter.Controls.Add(Lb);
       PgFooter.Controls.Add(lblPageData3);
	}

	/// <summary>
	/// Puts one bound, bold text box in the group header, indented 0.2 for each nesting level, and
	/// binds the header to the group column so a new group starts whenever that value changes.
	/// </summary>
	private void GroupHeaderSetting(GroupHeader header, WebGridGroup group, int index)
	{
	  TextBox txtGroup = new TextBox();
	  txtGroup.Name = "txtGrpH" + StripSymbols(group.ColumnMember);
	  txtGroup.CanGrow = true;
	  txtGroup.CanShrink = true;
	  txtGroup.Left = 0.2f * index;
	  txtGroup.WordWrap = true;
	  txtGroup.MultiLine = true;
	  txtGroup.Width = reportWidth;
	  txtGroup.DataField = group.ColumnMember;
	  if(info.IsEnableDataFormatString)
		  txtGroup.OutputFormat = group.Column.DataFormatString;
	  // Text starts as the member name; Translate_Header later puts the member name in front of
	  // the text when the header formats.
	  txtGroup.Text = group.ColumnMember;
	  Back_Set_FontInfo_TextBox(txtGroup,fonts.GroupHeaderFont,group.Column.HeaderStyle.Font);
	  if(txtGroup.Style.IndexOf("FONT-WEIGHT: bold;")<0)
		  txtGroup.Style += "FONT-WEIGHT: bold;";
	  header.DataField = group.ColumnMember;
	  header.Controls.Add(txtGroup);
	}

	/// <summary>
	/// Adds a line, indented by nesting level, and subtotal boxes to one group footer, laid out
	/// like the report footer's grand totals.
	/// </summary>
	private void GroupFooter_Function(GroupFooter GroupFooter1,int indexHere)
	{
	  TextBox PgForallColumn = null;
	  int j = 0;
	  float width = 0;
	  float GroupFooterWidth = 0;

   	  Line tFLine = new Line();
   	  tFLine.Name = "lnGrpFooter1" + GroupFooter1.Name;
   	  tFLine.Location = new PointF(0.2f * indexHere,0);
   	  tFLine.X2 = reportWidth; 
   	  GroupFooter1.Controls.Add(tFLine);

 	  if(table.RowLayout == RowLayoutMode.Columns) {
		  foreach(WebGridColumn wColumn in table.Columns)
		  {
   		     if (!IsColumn(wColumn.DataMember) || !wColumn.Visible)
   		         continue;
   		     if (wColumn.AggregateFunction != AggregateFunctions.None)
   		     {
	      		width = Convert.ToSingle(columnWidths[wColumn.DataMember]);
	      		PgForallColumn = new TextBox();
   		      PgForallColumn.Name = "txtrpF" + StripSymbols(wColumn.DataMember);
	      		PgForallColumn.CanShrink = true;
   			PgForallColumn.CanGrow = true;
	      		PgForallColumn.Left = GroupFooterWidth;
   		      // The footer name minus "GroupFooter" is its index; "0" marks the outermost group,
   		      // whose boxes are kept for the page totals.
   		      if (GroupFooter1.Name.Replace("GroupFooter","") == "0")
   		          groupTotals.Add(PgForallColumn);
	      		PgForallColumn.Top = 0;
		      if (columnWidths.Count == j+1)
   		         PgForallColumn.Width = width + widthRemainder;
		      else
   		         PgForallColumn.Width = width;
	      		PgForallColumn.MultiLine = true;
	      		PgForallColumn.WordWrap = true;
	      		PgForallColumn.DataField = wColumn.DataMember;
   				if(info.IsEnableDataFormatString)
				PgForallColumn.OutputFormat = wColumn.DataFormatString;
	      		PgForallColumn.SummaryFunc = SummaryFunctionMapper.GetSummaryFunction(wColumn.AggregateFunction);
	      		PgForallColumn.SummaryRunning = SummaryRunning.Group;
	      		// Ties the subtotal to its header by name; for example, "GroupFooter1" resets on
	      		// "GroupHeader1".
	      		PgForallColumn.SummaryGroup = "GroupHeader" + GroupFooter1.Name.Replace("GroupFooter","");
	      		PgForallColumn.SummaryType = SummaryType.SubTotal ;
	      		Back_Set_FontInfo_TextBox(PgForallColumn,fonts.GroupFooterFont,wColumn.Table.GroupTotalStyle.Font);
   		      GroupFooter1.Controls.Add(PgForallColumn);
   		     }
   		      // Advances for every visible, ungrouped column, so subtotals line up with the detail
   		      // columns.
   		      GroupFooterWidth = GroupFooterWidth + Convert.ToSingle(columnWidths[wColumn.DataMember]);
		      j++;
		  }
	 }
	  else
	  {
	     float ander = 0;
	     foreach(WebGridColumnSet wSet in table.ColumnSets)
	     {
	        foreach(WebGridRowLayout wRow in wSet.Layout)
	        {
	   		 if(wRow.Column == null || wRow.Spanned != RowLayoutSpan.None || !IsColumn(wRow.ColumnMember)) continue;
	   		 if(!wRow.Column.Visible || wRow.ColumnMember == null) continue;
	   		 if(wRow.ColumnMember == "" || wRow.Column.AggregateFunction == AggregateFunctions.None) continue;

	      		     PgForallColumn = new TextBox();
   		               PgForallColumn.Name = "txtrpF" + StripSymbols(wRow.ColumnMember);
	      		     PgForallColumn.CanShrink = true;
   			         PgForallColumn.CanGrow = true;
	      		     PgForallColumn.Top = HeightSum(wSet,wRow);
	      		     PgForallColumn.Left = WidthSum(wSet,wRow)+ander;
		   	        // Set-layout subtotals from the outermost footer are also collected for the
		   	        // page totals.
		   	        if (GroupFooter1.Name.Replace("GroupFooter","") == "0") groupTotals.Add(PgForallColumn);
	                   PgForallColumn.Width = Convert.ToSingle(columnWidths[wRow.ColumnMember]);
	                   PgForallColumn.Height = Convert.ToSingle(rowHeights[wRow.ColumnMember]);
	      		     PgForallColumn.MultiLine = true;
	      		     PgForallColumn.WordWrap = true;
	      		     if(wRow.ColumnMember.Trim() != "")
	      			     PgForallColumn.DataField = wRow.ColumnMember;
   				    if(info.IsEnableDataFormatString)
	      				PgForallColumn.OutputFormat = wRow.Column.DataFormatString;
	      		     PgForallColumn.SummaryFunc = SummaryFunctionMapper.GetSummaryFunction(wRow.Column.AggregateFunction);
	      		     PgForallColumn.SummaryRunning = SummaryRunning.Group;
	      		     PgForallColumn.SummaryGroup = "GroupHeader" + GroupFooter1.Name.Replace("GroupFooter","");
	      		     PgForallColumn.SummaryType = SummaryType.SubTotal ;
   				    Back_Set_FontInfo_TextBox(PgForallColumn,fonts.GroupFooterFont,wRow.Column.Table.GroupTotalStyle.Font);
   		                GroupFooter1.Controls.Add(PgForallColumn);
	         }
	         ander = ander + Convert.ToSingle(wSet.Width.Value) / 120;
	     }
	  }
	}

	/// <summary>
	/// Format handler for each group header. Controls[0] is the single text box GroupHeaderSetting
	/// added; the text is rewritten as "member : value", using the box's DataField.
	/// </summary>
	void Translate_Header(object sender, EventArgs e)
	{
		 GroupHeader GroupHeader = (GroupHeader)sender;
  	  TextBox txtGroup= (TextBox)GroupHeader.Controls[0];
	  string spWater = " : ";
  	  TextBox txtGroupNew= txtGroup;
  	  // This runs on each format of the header, and the text is prefixed with the DataField and "
  	  // : ".
  	  txtGroupNew.Text = txtGroupNew.DataField + spWater + txtGroupNew.Text;
	}

	/// <summary>
	/// Writes the current page number using the caption's numeric format string, applying the grid
	/// culture when one is set.
	/// </summary>
	private void PgFooter_Format(object sender, EventArgs e)
	{
	   Label lblPage = (Label) PgFooter.Controls["lblPageData"];
	   if(table.Layout.Culture == null)
   	       lblPage.Text = PageNumber.ToString(info.DynReportCaptions.PageCountCaptionFormat);
	   else
   	       lblPage.Text = PageNumber.ToString(info.DynReportCaptions.PageCountCaptionFormat, table.Layout.Culture);
	}

	/// <summary>
	/// Applies a font to a text box. A non-null f whose type name does not contain "FontInfo" is
	/// taken as a drawing Font, set directly, and the style is left unchanged. An f that is a
	/// FontInfo replaces fInfo, which is then turned into a style string; with a null f, the fInfo
	/// passed in is used.
	/// </summary>
	private void Back_Set_FontInfo_TextBox(TextBox t,object f,FontInfo fInfo)
	{
	  if(f != null)
	  {
	   if(f.GetType().Name.IndexOf("FontInfo") < 0)
	   {
	      t.Font = (Font)f;
	      return;
	   }
	   if(f.GetType().Name.IndexOf("FontInfo") >= 0)
	      fInfo = (FontInfo)f;
	  }
	  t.Style = FontStyleBuilder.FromFontInfoToStyle(fInfo);
	}

	/// <summary>
	/// Same font rule as Back_Set_FontInfo_TextBox, applied to a label.
	/// </summary>
	private void Back_Set_FontInfo_Label(Label t,object f,FontInfo fInfo)
	{
	  if(f != null)
	  {
	   if(f.GetType().Name.IndexOf("FontInfo") < 0)
	   {
	      t.Font = (Font)f;
	      return;
	   }
	   if(f.GetType().Name.IndexOf("FontInfo") >= 0)
	      fInfo = (FontInfo)f;
	  }
	  t.Style = FontStyleBuilder.FromFontInfoToStyle(fInfo);
	}

	/// <summary>
	/// Lets a section grow or shrink to fit its controls; BuildReport calls it for every visible
	/// section it adds, not just footers.
	/// </summary>
	private void Back_Set_SctionTypeOf_ReportFooter(Section s)
	{
	  s.CanGrow = true;s.CanShrink = true;
	}
}
