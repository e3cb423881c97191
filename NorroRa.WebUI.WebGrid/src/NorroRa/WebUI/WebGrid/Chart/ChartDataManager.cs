using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.Text;

namespace NorroRa.WebUI.WebGrid.Chart
{
	/// <summary>
	/// Turns the grid's rows into the chart engine's input: one table per series (for pie and
	/// doughnut charts one table per slice, read from its first row), named after the series or
	/// slice, with the columns Name, Value, Aggregate and FilterExpression.
	/// </summary>
	public static class ChartDataManager
	{
		public static Collection<DataTable> RetrieveChartData(ChartConfig chartConfig, DataTable data)
		{
			Collection<DataTable> result = new Collection<DataTable>();
			// An empty collection, not null, comes back when there is no data or no data field, so
			// callers can always iterate the result.
			if (data == null || chartConfig.ChartDataCollection.Count == 0)
				return result;

			string category = chartConfig.ChartCategoryCollection.Count > 0 ? chartConfig.ChartCategoryCollection[0].DataMember : null;
			string series = chartConfig.ChartSeriesCollection.Count > 0 ? chartConfig.ChartSeriesCollection[0].DataMember : null;
			ChartType chartType = chartConfig.ChartSettings.ChartType;
			bool slices = chartType == ChartType.Pie || chartType == ChartType.Doughnut || chartType == ChartType.Pie3D;
			if (slices)
			{
				// A slice per category (or per series when there is no category), summed over the rest.
				string sliceField = category ?? series;
				// The slice field takes the place of the series and the category is dropped, so
				// each slice gets its own table with the single row "Categories". With neither
				// field set, one table is made per data field, named after it.
				series = sliceField;
				category = null;
			}

			List<string> seriesKeys = DistinctValues(data, series);
			List<string> categoryKeys = DistinctValues(data, category);
			foreach (ChartDataField dataField in chartConfig.ChartDataCollection)
			{
				foreach (string seriesKey in seriesKeys)
				{
					// Table names: with no series field it is the data member; with several data
					// fields it is "East - Sales"; with one data field it is the series key alone,
					// e.g. "East".
					string name = series == null ? dataField.DataMember
						: chartConfig.ChartDataCollection.Count > 1 ? seriesKey + " - " + dataField.DataMember : seriesKey;
					DataTable table = CreateTable(name);
					foreach (string categoryKey in categoryKeys)
					{
						// Keys are null only when their column is absent, and Condition returns
						// null then without reading the value. When both conditions are null, Join
						// gives "" and every row is selected.
						string filter = Join(Condition(category, categoryKey), Condition(series, seriesKey));
						DataRow[] rows = String.IsNullOrEmpty(filter) ? data.Select() : data.Select(filter);
						// The argument order must match the column order set up in CreateTable.
						table.Rows.Add(categoryKey ?? "Categories", Aggregate(rows, dataField),
							dataField.AggregateFunction.ToString(), filter);
					}
					result.Add(table);
				}
			}
			return result;
		}

		private static DataTable CreateTable(string name)
		{
			DataTable table = new DataTable(name);
			table.Columns.Add("Name", typeof(string));
			table.Columns.Add("Value", typeof(double));
			table.Columns.Add("Aggregate", typeof(string));
			table.Columns.Add("FilterExpression", typeof(string));
			return table;
		}

		// The distinct values of a column in row order; a single null key when there is no column.
		private static List<string> DistinctValues(DataTable data, string column)
		{
			List<string> keys = new List<string>();
			if (String.IsNullOrEmpty(column))
			{
				keys.Add(null);
				return keys;
			}
			foreach (DataRow row in data.Rows)
			{
				// Keys are compared as invariant-culture text in first-seen row order, which is
				// also the order of the tables and rows.
				string key = Convert.ToString(row[column], CultureInfo.InvariantCulture);
				if (!keys.Contains(key)) keys.Add(key);
			}
			return keys;
		}

		private static string Condition(string column, string value)
		{
			if (String.IsNullOrEmpty(column)) return null;
			// The column is bracketed with "]" escaped, and the value is quoted with "'" doubled.
			// For example, column "Region" and value "O'Brien" give [Region] = 'O''Brien'.
			return "[" + column.Replace("]", "\\]") + "] = '" + value.Replace("'", "''") + "'";
		}

		private static string Join(string first, string second)
		{
			if (first == null) return second ?? "";
			return second == null ? first : first + " AND " + second;
		}

		private static object Aggregate(DataRow[] rows, ChartDataField dataField)
		{
			int count = 0;
			// The MaxValue and MinValue starting points never reach the result, because no value
			// is returned for min or max when count is 0.
			double sum = 0, min = Double.MaxValue, max = Double.MinValue;
			foreach (DataRow row in rows)
			{
				object value = row[dataField.DataMember];
				// Null cells are neither counted nor added.
				if (value == DBNull.Value) continue;
				count++;
				// Count never converts the cell, so it also works on columns that are not numeric.
				if (dataField.AggregateFunction == ChartAggregateFunction.Count) continue;
				double number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
				sum += number;
				min = Math.Min(min, number);
				max = Math.Max(max, number);
			}
			// Count gives 0, not null, for a point with no rows.
			if (dataField.AggregateFunction == ChartAggregateFunction.Count) return (double)count;
			// Every other aggregate gives DBNull when there is no value; the double Value column
			// stores it as null.
			if (count == 0) return DBNull.Value;
			switch (dataField.AggregateFunction)
			{
				// For the values 2, 4 and null, count is 2 and the average is 6 / 2 = 3.
				case ChartAggregateFunction.Average: return sum / count;
				case ChartAggregateFunction.Min: return min;
				case ChartAggregateFunction.Max: return max;
				// Sum, and any function not listed above.
				default: return sum;
			}
		}
	}
}
