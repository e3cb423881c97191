/*
 * Groups a grid's rows under header rows by the value of each grouped column in turn, names dates
 * by relative period with matching sort keys, and copies data readers or object lists into a
 * DataTable. GroupRows walks the rows, asks GetGroupValue for each row's key under the group's
 * interval, starts a new header whenever the key changes, then recurses into each header's rows
 * for the next grouped column. Under virtual loading one row count is shared by all headers of a
 * call. The date naming reads today's date, so its results change from day to day.
 */
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Xml.Serialization;

/// <summary>
///    Класс отвечает за привязку данных к грид-контролу
/// </summary>
internal partial class GridCallbackHandler
{
	#region Группировка
	/// <summary>
	///       Возвращает значение ячейки с учетом настроек грууппировки
	/// </summary>
	/// <param name="cell">Ячейка</param>
	/// <param name="interval">Интервал грууппировки</param>
	/// <returns>Значение для обработки при грууппировке (если возраващёуемое значение - null, строки не группируются)</returns>
	protected object GetGroupValue(NorroRa.WebUI.WebGrid.WebGridCell cell, NorroRa.WebUI.WebGrid.GroupInterval interval)
	{
		string str;
		// Each date case parses the text of Value and returns "" on any failure, including a null
		// Value, so adjacent unparseable cells fall into one group.
		switch (interval)
		{
			case NorroRa.WebUI.WebGrid.GroupInterval.Alphabetical:
				str = "";
				if (cell.Text != "")
				{
					string str2 = cell.Text;
					// Only the first character counts: "apple" and "Avocado" both give "A".
					str = str2.Substring(0, 1).ToUpper();
				}
				return str;

			case NorroRa.WebUI.WebGrid.GroupInterval.Day:
				try
				{
					DateTime data = DateTime.Parse(cell.Value.ToString());
					return data.ToShortDateString();
				}
				catch
				{
					return "";
				}

			case NorroRa.WebUI.WebGrid.GroupInterval.Month:
				try
				{
					DateTime month = DateTime.Parse(cell.Value.ToString());
					// Only the month number is kept, so 15 May of any year gives "5".
					return month.Month.ToString();
				}
				catch
				{
					return "";
				}

			case NorroRa.WebUI.WebGrid.GroupInterval.Year:
				try
				{
					DateTime year = DateTime.Parse(cell.Value.ToString());
					return year.Year.ToString();
				}
				catch
				{
					return "";
				}

			case NorroRa.WebUI.WebGrid.GroupInterval.Hour:
				try
				{
					DateTime hour = DateTime.Parse(cell.Value.ToString());
					return hour.Hour.ToString();
				}
				catch
				{
					return "";
				}

			case NorroRa.WebUI.WebGrid.GroupInterval.Minute:
				try
				{
					DateTime minute = DateTime.Parse(cell.Value.ToString());
					return minute.Minute.ToString();
				}
				catch
				{
					return "";
				}

			case NorroRa.WebUI.WebGrid.GroupInterval.Time:
				try
				{
					DateTime time = DateTime.Parse(cell.Value.ToString());
					return time.ToString("HH:mm");
				}
				catch
				{
					return "";
				}

			case NorroRa.WebUI.WebGrid.GroupInterval.Quarter:
				try
				{
					int quarter = 1;
					DateTime month = DateTime.Parse(cell.Value.ToString());
					// Months 1–3 give quarter 1, 4–6 give 2, and so on: 5 May gives "2".
					switch (month.Month)
					{
						case 1:
						case 2:
						case 3:
							quarter = 1;
							break;
						case 4:
						case 5:
						case 6:
							quarter =  2;
							break;
						case 7:
						case 8:
						case 9:
							quarter = 3;
							break;
						case 10:
						case 11:
						case 12:
							quarter = 4;
							break;
					}
					
					return quarter.ToString();
				}
				catch
				{
					return "";
				}

			case NorroRa.WebUI.WebGrid.GroupInterval.Value:
				return cell.Value;

			case NorroRa.WebUI.WebGrid.GroupInterval.Text:
				return cell.Text;

			case NorroRa.WebUI.WebGrid.GroupInterval.Custom:
				// GroupRows copies namedPeriodText onto the header row, so the header and its
				// members are compared on the same text.
				return cell.Row.namedPeriodText;

		}
		// Reached for Default and for any interval without a case; GroupRows resolves Default
		// before it calls this.
		return null;
	}

	internal string GetDateGroupSortKey(DateTime date, NorroRa.WebUI.WebGrid.SortOrder sortOrder)
	{
		// Array order fixes the sort: the index is prefixed to the name, so "6Today" sorts after
		// "0Older". A future date is not in the list, so IndexOf gives -1 and the key starts with
		// "-1". A day name gets a key between "4LastWeek" and "5Yesterday".
		string[] strId = new string[] { "Older", "LastMonth", "ThreeWeeksAgo", "TwoWeeksAgo", "LastWeek", "Yesterday", "Today" };
		ArrayList strs = new ArrayList();

		foreach	(string strItem in strId)
			strs.Add(strItem);

		string strKey = GetDateGroupName(date);
		// A weekday name is prefixed with "5" and then 6 minus its age in days. Three days ago
		// gives "53" plus the name, and six days ago gives "50", so older weekdays sort first.
		if (strs.IndexOf(strKey) < 0 && strKey != "" && date.Date < DateTime.Today)
			return strs.IndexOf("Yesterday").ToString() + (6 - (DateTime.Today - date.Date).Days).ToString() + strKey;

		// The empty name given for DateTime.MinValue is not in the list either and also yields
		// "-1".
		return strs.IndexOf(strKey).ToString() + strKey; 
	}

	internal string GetDateGroupName(DateTime date)
	{
		string str = "";
		if (date == DateTime.MinValue)
			return str;

		DateTime today = DateTime.Today;
		DateTime weekStart = DateTime.MinValue;
		date = date.Date;
		int dayOfWeek = (int)date.DayOfWeek;
		int todayOfWeek = (int)today.DayOfWeek;
		// The week starts on the Sunday on or before today, since DayOfWeek counts Sunday as 0. On
		// a Wednesday (3) that is three days back; on a Sunday it is today.
		if (todayOfWeek != 0)
			weekStart = today.Subtract(TimeSpan.FromDays(todayOfWeek));
		else
			weekStart = today;

		if (date.Date == today.Date)
			return "Today";

		TimeSpan fromToday = today - date;
		TimeSpan fromWeekStart = weekStart - date;

		if (fromToday.Days == 1)
		{
			// Yesterday is named "Yesterday" only within the same Sunday-based week. If today is
			// Sunday (0), yesterday is Saturday (6) and becomes "LastWeek".
			if (dayOfWeek >= 0 && dayOfWeek <= todayOfWeek)
				str = "Yesterday";
			else
				str = "LastWeek";
		}
		else if (fromToday.Days >= 2 && fromToday.Days <= 6)
		{
			// Two to six days back, dates still in this week get their weekday name in the grid's
			// culture; earlier dates get "LastWeek".
			if (dayOfWeek < 0 || dayOfWeek > todayOfWeek)
				str = "LastWeek";
			else
				str = date.ToString("dddd", Grid.layoutSet.GetWebGridCulture());
		}
		else if (fromWeekStart.Days >= 1 && fromWeekStart.Days <= 7)
			str = "LastWeek";
		else if (fromWeekStart.Days >= 8 && fromWeekStart.Days <= 14)
			str = "TwoWeeksAgo";
		else if (fromWeekStart.Days >= 15 && fromWeekStart.Days <= 21)
			str = "ThreeWeeksAgo";
		else if (fromWeekStart.Days >= 21)
		{
			// ThreeWeeksAgo already takes day 21, so this branch starts at 22. A date in the
			// previous month of the same year is "LastMonth"; a December date seen in January
			// fails the year test.
			if (date.Year == today.Year && today.Month - date.Month == 1)
				str = "LastMonth";
			else if (fromWeekStart.Days >= 60)
				str = "Older";
		}

		// Future dates have negative spans and match no range above, so they get their short date
		// string; unnamed past dates become "Older".
		if (str == "" && date < today)
			str = "Older";
		else if (str == "" && date > today)
			str = date.ToShortDateString();
		return str;
	}

	protected NorroRa.WebUI.WebGrid.WebGridRowCollection GroupRows(NorroRa.WebUI.WebGrid.WebGridRowCollection rows,
											 NorroRa.WebUI.WebGrid.WebGridGroup group)
	{
		NorroRa.WebUI.WebGrid.WebGridRowCollection rowGroups = new NorroRa.WebUI.WebGrid.WebGridRowCollection();
		bool childrenUnloaded = false;
		int loadedCount = 0;
		int index = 0;

		// Only consecutive rows with equal keys share a header. Rows must already be ordered by
		// the grouped column, or one value can get several headers.
		while (index < rows.Count)
		{
			NorroRa.WebUI.WebGrid.WebGridRow groupRow = new NorroRa.WebUI.WebGrid.WebGridRow();
			groupRow.rowType = NorroRa.WebUI.WebGrid.RowType.GroupHeader;
			groupRow.table = rows[index].table;
			groupRow.groupValue = group;
			groupRow.parentRow = rows.RelationshipRow;
			// This is copied before the key is taken because the Custom interval reads
			// namedPeriodText from the header's own row.
			groupRow.namedPeriodText = rows[index].namedPeriodText;
			groupRow.SetParentCollection(rowGroups);
			groupRow.Cells.Add(new NorroRa.WebUI.WebGrid.WebGridCell());
			// The header shows the first member's value and text, and its key is computed from
			// this copy.
			groupRow.Cells[0].Value = rows[index].Cells[group.column.Position].Value;
			groupRow.Cells[0].Text = rows[index].Cells[group.column.Position].Text;
			groupRow.Cells[0].ColumnData = group.column;
			groupRow.Cells[0].Row = groupRow;

			NorroRa.WebUI.WebGrid.GroupInterval groupInterval = group.GroupInterval;
			if (groupInterval == NorroRa.WebUI.WebGrid.GroupInterval.Default)
				groupInterval = group.column.GroupInterval;

			int next = index;
			object groupValue = GetGroupValue(groupRow.Cells[0], groupInterval);

			while (next < rows.Count)
			{
				object value = GetGroupValue(rows[next].Cells[group.column.Position], groupInterval);
				int level = rows[next].groupLevel;

				// When both keys are null the row joins the header. A null key against a non-null
				// one, or keys that differ by Equals, close the group.
				if (groupValue != null || value != null)
				{
					if (groupValue == null || value == null || !groupValue.Equals(value))
						break;
				}

				groupRow.Children.Add(rows[next]);
				groupRow.ChildrenLoaded = true;
				rows[next].SetParentCollection(groupRow.Children);
				rows[next].Type = NorroRa.WebUI.WebGrid.RowType.Record;
				rows[next].groupLevel = level;
				rows[next].table = groupRow.Table;
				rows[next].parentRow = groupRow;
				next++;

				// loadedCount and childrenUnloaded span all headers of this call. With a page size
				// of 2 and groups of one and three rows, the third row hits the limit, so the
				// second header and every later root header get ChildrenLoaded false.
				if (groupRow.Table.IsRootTable &&
					(childrenUnloaded ||
					 (Grid.LayoutSettings.PagingMode == NorroRa.WebUI.WebGrid.PagingMode.VirtualLoad &&
					  loadedCount >= Grid.LayoutSettings.VirtualPageSize)))
				{
					groupRow.ChildrenLoaded = false;
					childrenUnloaded = true;
				}
				else
					loadedCount++;
			}

			rowGroups.Add(groupRow);
			index = next;
		}

		// Recursion stops at the last grouped column. Each header's members are regrouped by the
		// next column and stored as its childRows.
		if (rows.Count > 0 && group.Index < rows[0].table.GroupedColumns.Count - 1)
		{
			foreach (NorroRa.WebUI.WebGrid.WebGridRow row in rowGroups)
				row.childRows = GroupRows(row.Children, rows[0].table.GroupedColumns[group.Index + 1]);
		}

		return rowGroups;
	}

	#endregion

	
	protected string JavaScriptStringEncoding(string strValue)
	{
		// "&" is replaced last, so the "%" signs just added are not encoded again. Decoding uses a
		// different marker form.
		strValue = strValue.Replace("<", "%3c");
		strValue = strValue.Replace(">", "%3e");
		strValue = strValue.Replace("&", "%26");

		return strValue;
							
	}

	protected string JavaScriptStringDecoding(string strValue)
	{
		strValue = strValue.Replace("~!lt;", "<");
		strValue = strValue.Replace("~!gt;", ">");
		// The & marker is replaced last, so "~!amp;lt;" ends as the text "&lt;" rather than "<".
		strValue = strValue.Replace("~!amp;", "&");

		return strValue;

	}


	#region Преобразование DataReader в DataTable

	
	internal DataTable DataReaderToTable(object dataReader)
	{
		// A reader of any other type leaves this schema empty, so the result has no columns and no
		// rows.
		DataTable schemaTable = new DataTable();

		if(dataReader is System.Data.OleDb.OleDbDataReader)
		{
			System.Data.OleDb.OleDbDataReader dr = (System.Data.OleDb.OleDbDataReader)dataReader;
			schemaTable = dr.GetSchemaTable();
		}
		else if (dataReader is System.Data.SqlClient.SqlDataReader) 
		{
			System.Data.SqlClient.SqlDataReader dr = (System.Data.SqlClient.SqlDataReader)dataReader;
			schemaTable = dr.GetSchemaTable();
		}
		DataTable table = new  DataTable("Table1");

		foreach(DataRow row in schemaTable.Rows) 
		{
			// Each schema row describes one result column, and its name and CLR type define the
			// table column. Two columns with one name make Add throw.
			System.Data.DataColumn dtCol = new DataColumn((string)row["ColumnName"],
			(Type)row["DataType"]);
			table.Columns.Add(dtCol);
		}

		if(dataReader is System.Data.OleDb.OleDbDataReader)
		{
			System.Data.OleDb.OleDbDataReader dr = (System.Data.OleDb.OleDbDataReader)dataReader;
			// This consumes the reader to its end and copies values by ordinal, which relies on
			// columns having been added in schema order.
			while (dr.Read())
			{
				DataRow dt = table.NewRow();
				foreach(System.Data.DataColumn dc in table.Columns)
				{
					dt[dc.Ordinal] = dr.GetValue(dc.Ordinal);
				}
				table.Rows.Add(dt);
			}
		}
		else if (dataReader is System.Data.SqlClient.SqlDataReader) 
		{
			System.Data.SqlClient.SqlDataReader dr = (System.Data.SqlClient.SqlDataReader)dataReader;
			while (dr.Read())
			{
				DataRow dt = table.NewRow();
				foreach(System.Data.DataColumn dc in table.Columns)
				{
					dt[dc.Ordinal] = dr.GetValue(dc.Ordinal);
				}
				table.Rows.Add(dt);
			}
		}			

		
		return table;
	}
	#endregion

	#region Преобразование IEnumerable в DataTable

	internal DataTable EnumerableToTable(System.Collections.IEnumerable source)
	{

		System.Collections.IEnumerator enumerator = source.GetEnumerator();

		enumerator.Reset();

		DataTable table = new DataTable("Table1");
		// Columns come from the first item only; an empty source gives a table with no columns or
		// rows.
		if (enumerator.MoveNext()) 
		{
			object item = enumerator.Current;
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
			int count = properties.Count;

			for (int i = 0; i < count; i++) 
			{
				DataColumn column = new DataColumn(properties[i].Name, properties[i].PropertyType);
				table.Columns.Add(column);
			}
		}

		// The enumerator is rewound after reading the first item for the schema, so that item also
		// gets a row. An enumerator that does not support Reset throws here.
		enumerator.Reset();

		while (enumerator.MoveNext())
		{
			object item = enumerator.Current;
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
			int count = properties.Count;

			DataRow row = table.NewRow();

			for (int i = 0; i < count; i++)
			{
				// Values are set by property name, so any property name that the first item lacked
				// makes the indexer throw.
				row[properties[i].Name] = properties[i].GetValue(item);
			}
			table.Rows.Add(row);
		}

		return table;
		
	}
	#endregion
	
}
