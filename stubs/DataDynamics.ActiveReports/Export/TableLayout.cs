// Part of the DataDynamics ActiveReports stand-in's exporters: reads a laid-out Document as rows of text
// (items that share a top edge) over a column grid made of the items' left edges, for the tabular formats.
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports.Export
{
	internal class TableLayout
	{
		/// <summary>Left edges (inches) of the columns, ascending, shared by all pages.</summary>
		public readonly List<float> ColumnStarts = new List<float>();
		/// <summary>Per page, its rows; each row its text items from left to right.</summary>
		public readonly List<List<List<PageItem>>> Pages = new List<List<List<PageItem>>>();
		public float Right;

		public TableLayout(global::DataDynamics.ActiveReports.Document.Document document)
		{
			foreach (Page page in document.Pages)
			{
				List<PageItem> texts = page.Items.FindAll(i => !i.IsLine && i.Text.Trim().Length > 0);
				texts.Sort((a, b) => Math.Abs(a.Top - b.Top) > 0.01f ? a.Top.CompareTo(b.Top) : a.Left.CompareTo(b.Left));
				List<List<PageItem>> rows = new List<List<PageItem>>();
				foreach (PageItem item in texts)
				{
					if (rows.Count == 0 || Math.Abs(rows[rows.Count - 1][0].Top - item.Top) > 0.01f)
						rows.Add(new List<PageItem>());
					rows[rows.Count - 1].Add(item);
					AddStart(item.Left);
					Right = Math.Max(Right, item.Left + item.Width);
				}
				Pages.Add(rows);
			}
		}

		private void AddStart(float left)
		{
			foreach (float start in ColumnStarts)
				if (Math.Abs(start - left) <= 0.01f)
					return;
			ColumnStarts.Add(left);
			ColumnStarts.Sort();
		}

		public int ColumnOf(float left)
		{
			for (int i = ColumnStarts.Count - 1; i >= 0; i--)
				if (ColumnStarts[i] <= left + 0.01f)
					return i;
			return 0;
		}

		/// <summary>Width of column i in inches (the last one reaches the right edge of the text).</summary>
		public float ColumnWidth(int i)
		{
			float end = i + 1 < ColumnStarts.Count ? ColumnStarts[i + 1] : Right;
			return Math.Max(end - ColumnStarts[i], 0.1f);
		}

		/// <summary>Columns from the item's start up to its right edge, at least one and not past the next item.</summary>
		public int Span(PageItem item, int column, int limit)
		{
			int last = column;
			while (last + 1 < limit && ColumnStarts[last + 1] < item.Left + item.Width - 0.01f)
				last++;
			return last - column + 1;
		}

		/// <summary>The row's cells as (first column, column count, item).</summary>
		public List<Tuple<int, int, PageItem>> Cells(List<PageItem> row)
		{
			List<Tuple<int, int, PageItem>> cells = new List<Tuple<int, int, PageItem>>();
			int next = 0;
			for (int i = 0; i < row.Count; i++)
			{
				int column = Math.Max(ColumnOf(row[i].Left), next);
				if (column >= ColumnStarts.Count)
					column = ColumnStarts.Count - 1;
				int limit = i + 1 < row.Count ? Math.Max(ColumnOf(row[i + 1].Left), column + 1) : ColumnStarts.Count;
				int span = Math.Max(1, Math.Min(Span(row[i], column, limit), ColumnStarts.Count - column));
				cells.Add(Tuple.Create(column, span, row[i]));
				next = column + span;
			}
			return cells;
		}
	}
}
