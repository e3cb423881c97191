// Stand-in for the Nevron chart library (outside code, not available): a plain GDI+ drawing of
// the docked panels, the cartesian series (bars, lines, areas, markers, data labels, axes, grid
// lines, strips, titles), pie slices and the legend. Flat drawing only: depth, lights,
// projection and image filters are kept by the objects but not drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Nevron.GraphicsCore;

namespace Nevron.Chart
{
	internal static class NPanelPainter
	{
		/// <summary>Lays the panels out in order, each docked one taking its edge of what is left, and draws them.</summary>
		internal static void Paint(Graphics graphics, RectangleF bounds, IEnumerable<NDockPanel> panels)
		{
			RectangleF free = bounds;
			List<KeyValuePair<NDockPanel, RectangleF>> placed = new List<KeyValuePair<NDockPanel, RectangleF>>();
			foreach (NDockPanel panel in panels)
			{
				SizeF size = Measure(graphics, panel, free);
				RectangleF area = free;
				switch (panel.Dock)
				{
					case DockStyle.Top: area.Height = size.Height; free.Y += size.Height; free.Height -= size.Height; break;
					case DockStyle.Bottom: area.Y = free.Bottom - size.Height; area.Height = size.Height; free.Height -= size.Height; break;
					case DockStyle.Left: area.Width = size.Width; free.X += size.Width; free.Width -= size.Width; break;
					case DockStyle.Right: area.X = free.Right - size.Width; area.Width = size.Width; free.Width -= size.Width; break;
				}
				placed.Add(new KeyValuePair<NDockPanel, RectangleF>(panel, area));
			}
			// Fill-docked panels take what the edge panels leave.
			foreach (KeyValuePair<NDockPanel, RectangleF> entry in placed)
			{
				RectangleF area = entry.Key.Dock == DockStyle.Fill || entry.Key.Dock == DockStyle.None ? free : entry.Value;
				if (area.Width < 1 || area.Height < 1) continue;
				NLabel label = entry.Key as NLabel;
				NLegend legend = entry.Key as NLegend;
				NChart chart = entry.Key as NChart;
				if (label != null) PaintLabel(graphics, label, area);
				else if (legend != null) NLegendPainter.Paint(graphics, legend, area);
				else if (chart != null)
				{
					RectangleF inner = Deflate(area, chart.DockMargins);
					if (inner.Width >= 1 && inner.Height >= 1) chart.Paint(graphics, inner);
				}
			}
		}

		private static SizeF Measure(Graphics graphics, NDockPanel panel, RectangleF free)
		{
			NLabel label = panel as NLabel;
			if (label != null)
			{
				SizeF text = label.TextStyle.Measure(graphics, label.Text);
				return String.IsNullOrEmpty(label.Text) ? SizeF.Empty : new SizeF(text.Width + 8, text.Height + 8);
			}
			NLegend legend = panel as NLegend;
			if (legend != null) return NLegendPainter.Measure(graphics, legend);
			return new SizeF(panel.Size.Width.ToPixels(free.Width), panel.Size.Height.ToPixels(free.Height));
		}

		private static void PaintLabel(Graphics graphics, NLabel label, RectangleF area)
		{
			StringAlignment horizontal = StringAlignment.Center, vertical = StringAlignment.Center;
			string name = label.ContentAlignment.ToString();
			if (name.EndsWith("Left")) horizontal = StringAlignment.Near;
			if (name.EndsWith("Right")) horizontal = StringAlignment.Far;
			if (name.StartsWith("Top")) vertical = StringAlignment.Near;
			if (name.StartsWith("Bottom")) vertical = StringAlignment.Far;
			label.TextStyle.Draw(graphics, label.Text, RectangleF.Inflate(area, -4, -4), horizontal, vertical);
		}

		internal static RectangleF Deflate(RectangleF area, NMarginsL margins)
		{
			float left = margins.Left.ToPixels(area.Width), right = margins.Right.ToPixels(area.Width);
			float top = margins.Top.ToPixels(area.Height), bottom = margins.Bottom.ToPixels(area.Height);
			return new RectangleF(area.X + left, area.Y + top, area.Width - left - right, area.Height - top - bottom);
		}

		internal static string FormatValue(double value)
		{
			return value.ToString("0.##", CultureInfo.InvariantCulture);
		}
	}

	internal static class NLegendPainter
	{
		private struct Entry { public string Text; public NFillStyle Fill; }

		private static List<Entry> Entries(NLegend legend)
		{
			List<Entry> entries = new List<Entry>();
			foreach (NChart chart in legend.Charts)
				foreach (NSeriesBase item in chart.Series)
				{
					NSeries series = item as NSeries;
					if (series == null || !series.Visible) continue;
					if (series.Legend.Mode == SeriesLegendMode.Series)
						entries.Add(new Entry { Text = series.Name, Fill = series.FillStyle });
					else if (series.Legend.Mode == SeriesLegendMode.DataPoints)
					{
						NPieSeries pie = series as NPieSeries;
						for (int i = 0; i < series.Values.Count; i++)
							entries.Add(new Entry
							{
								Text = Convert.ToString(i < series.Labels.Count ? series.Labels[i] : null),
								Fill = pie != null && i < pie.PointFills.Count && pie.PointFills[i] != null ? pie.PointFills[i] : series.FillStyle
							});
					}
				}
			return entries;
		}

		internal static SizeF Measure(Graphics graphics, NLegend legend)
		{
			List<Entry> entries = Entries(legend);
			if (entries.Count == 0) return SizeF.Empty;
			float width = 0, height = 0, mark = legend.Data.MarkSize.Width.ToPixels(100);
			foreach (Entry entry in entries)
			{
				SizeF text = legend.Header.TextStyle.Measure(graphics, entry.Text);
				width = Math.Max(width, text.Width);
				height += Math.Max(text.Height, mark) + 4;
			}
			return new SizeF(width + mark + 24, height + 12);
		}

		internal static void Paint(Graphics graphics, NLegend legend, RectangleF area)
		{
			List<Entry> entries = Entries(legend);
			if (entries.Count == 0) return;
			SizeF size = Measure(graphics, legend);
			RectangleF box = new RectangleF(area.X + (area.Width - size.Width) / 2, area.Y + (area.Height - size.Height) / 2,
				Math.Min(size.Width, area.Width), Math.Min(size.Height, area.Height));
			using (Brush brush = legend.FillStyle.CreateBrush(box)) graphics.FillRectangle(brush, box);
			using (Pen pen = legend.OuterTopBorderStyle.CreatePen()) graphics.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
			float mark = legend.Data.MarkSize.Width.ToPixels(100), y = box.Y + 6;
			// Entries go in one column in series order, whatever the legend's expand mode. Nevron
			// lays them out by its LegendExpandMode.
			foreach (Entry entry in entries)
			{
				SizeF text = legend.Header.TextStyle.Measure(graphics, entry.Text);
				float rowHeight = Math.Max(text.Height, mark);
				RectangleF markRect = new RectangleF(box.X + 6, y + (rowHeight - mark) / 2, mark, mark);
				using (Brush brush = entry.Fill.CreateBrush(markRect)) graphics.FillRectangle(brush, markRect);
				legend.Header.TextStyle.Draw(graphics, entry.Text, new RectangleF(markRect.Right + 6, y, box.Right - markRect.Right - 6, rowHeight),
					StringAlignment.Near, StringAlignment.Center);
				y += rowHeight + 4;
			}
		}
	}

	/// <summary>Draws a cartesian chart: value scale, category bands, walls, grid, strips, series and titles.</summary>
	internal class NCartesianPainter
	{
		private readonly NChart _chart;
		private readonly Graphics _graphics;
		private readonly bool _horizontal;
		private RectangleF _plot;
		private double _min, _max;
		private int _categories;
		private readonly List<NSeries> _series;
		// The stacked bottom and top of each series' points.
		private readonly Dictionary<NSeries, double[]> _bottoms = new Dictionary<NSeries, double[]>();
		private readonly Dictionary<NSeries, double[]> _tops = new Dictionary<NSeries, double[]>();
		private readonly List<List<NBarSeries>> _barGroups = new List<List<NBarSeries>>();

		internal NCartesianPainter(NChart chart, Graphics graphics)
		{
			this._chart = chart;
			this._graphics = graphics;
			this._horizontal = chart.PredefinedChartStyle == PredefinedChartStyle.HorizontalLeft;
			this._series = chart.Series.OfType<NSeries>().Where(s => s.Visible).ToList();
		}

		internal void Paint(RectangleF bounds)
		{
			this.Stack();
			NStandardScaleConfigurator xScale = this._chart.Axis(StandardAxis.PrimaryX).Scale;
			NStandardScaleConfigurator yScale = this._chart.Axis(StandardAxis.PrimaryY).Scale;
			List<string> labels = xScale.Labels.Count > 0 ? xScale.Labels
				: this._series.Count > 0 ? this._series[0].Labels.Cast<object>().Select(o => Convert.ToString(o)).ToList() : new List<string>();
			this._categories = Math.Max(1, Math.Max(labels.Count, this._series.Count == 0 ? 0 : this._series.Max(s => s.Values.Count)));

			// Room for the value labels, the category labels and the axis titles.
			SizeF valueText = yScale.LabelStyle.TextStyle.Measure(this._graphics, PaintingFormat(this._max) + "0");
			SizeF categoryText = xScale.LabelStyle.TextStyle.Measure(this._graphics, "Xg");
			float titleY = String.IsNullOrEmpty(yScale.Title.Text) ? 0 : yScale.Title.TextStyle.Measure(this._graphics, yScale.Title.Text).Height + 4;
			float titleX = String.IsNullOrEmpty(xScale.Title.Text) ? 0 : xScale.Title.TextStyle.Measure(this._graphics, xScale.Title.Text).Height + 4;
			float left = (this._horizontal ? labels.DefaultIfEmpty("").Max(l => xScale.LabelStyle.TextStyle.Measure(this._graphics, l).Width) : valueText.Width) + 6;
			float bottom = (this._horizontal ? valueText.Height : categoryText.Height) + 6;
			this._plot = new RectangleF(bounds.X + left + titleY, bounds.Y + 4, bounds.Width - left - titleY - 8, bounds.Height - bottom - titleX - 8);
			if (this._plot.Width < 1 || this._plot.Height < 1) return;

			NChartWall back = this._chart.Wall(ChartWallType.Back);
			if (back.Visible)
			{
				using (Brush brush = back.FillStyle.CreateBrush(this._plot)) this._graphics.FillRectangle(brush, this._plot);
				using (Pen pen = back.BorderStyle.CreatePen()) this._graphics.DrawRectangle(pen, this._plot.X, this._plot.Y, this._plot.Width, this._plot.Height);
			}
			this.PaintStrips(yScale);
			this.PaintValueScale(yScale);
			this.PaintCategoryLabels(xScale, labels);

			foreach (NSeries series in this._series)
			{
				NBarSeries bar = series as NBarSeries;
				if (bar != null) this.PaintBars(bar);
				else if (series is NAreaSeries) this.PaintArea(series);
				else if (series is NPointSeries) this.PaintPoints((NPointSeries)series);
				else this.PaintLine(series as NLineSeriesBase);
			}
			foreach (NSeries series in this._series) this.PaintDataLabels(series);

			// Both axis lines are drawn in plain black as soon as either axis is visible. Nevron
			// shows each axis by its own Visible flag and draws it in that axis' own style.
			Pen axisPen = Pens.Black;
			if (this._chart.Axis(StandardAxis.PrimaryY).Visible || this._chart.Axis(StandardAxis.PrimaryX).Visible)
			{
				this._graphics.DrawLine(axisPen, this._plot.Left, this._plot.Top, this._plot.Left, this._plot.Bottom);
				this._graphics.DrawLine(axisPen, this._plot.Left, this._plot.Bottom, this._plot.Right, this._plot.Bottom);
			}
			if (titleX > 0)
				xScale.Title.TextStyle.Draw(this._graphics, this._horizontal ? yScale.Title.Text : xScale.Title.Text,
					new RectangleF(this._plot.X, bounds.Bottom - titleX - 2, this._plot.Width, titleX), StringAlignment.Center, StringAlignment.Center);
			if (titleY > 0)
			{
				GraphicsState state = this._graphics.Save();
				this._graphics.TranslateTransform(bounds.X + titleY / 2, this._plot.Y + this._plot.Height / 2);
				this._graphics.RotateTransform(-90);
				yScale.Title.TextStyle.Draw(this._graphics, this._horizontal ? xScale.Title.Text : yScale.Title.Text,
					new RectangleF(-this._plot.Height / 2, -titleY / 2, this._plot.Height, titleY), StringAlignment.Center, StringAlignment.Center);
				this._graphics.Restore(state);
			}
		}

		private static string PaintingFormat(double value) { return NPanelPainter.FormatValue(value); }

		/// <summary>Works out each point's bottom and top, stacking a series on the previous one where its mode says so.</summary>
		private void Stack()
		{
			List<NSeries> group = new List<NSeries>();
			List<List<NSeries>> groups = new List<List<NSeries>>();
			foreach (NSeries series in this._series)
			{
				bool stacked = IsStacked(series);
				if (!stacked || group.Count == 0 || group[0].GetType() != series.GetType())
				{
					group = new List<NSeries>();
					groups.Add(group);
				}
				group.Add(series);
			}
			this._min = 0; this._max = 0;
			foreach (List<NSeries> members in groups)
			{
				int count = members.Max(s => s.Values.Count);
				bool percent = members.Count > 1 && IsPercent(members[1]);
				double[] totals = new double[count];
				if (percent)
					foreach (NSeries series in members)
						for (int i = 0; i < series.Values.Count; i++) totals[i] += Math.Abs(NDataSeries.ToDouble(series.Values[i]) ?? 0);
				double[] running = new double[count];
				foreach (NSeries series in members)
				{
					double[] bottoms = new double[series.Values.Count], tops = new double[series.Values.Count];
					for (int i = 0; i < series.Values.Count; i++)
					{
						double value = NDataSeries.ToDouble(series.Values[i]) ?? 0;
						if (percent) value = totals[i] == 0 ? 0 : value / totals[i] * 100;
						bottoms[i] = members.Count > 1 ? running[i] : 0;
						tops[i] = bottoms[i] + value;
						if (members.Count > 1) running[i] = tops[i];
						this._min = Math.Min(this._min, Math.Min(bottoms[i], tops[i]));
						this._max = Math.Max(this._max, Math.Max(bottoms[i], tops[i]));
					}
					this._bottoms[series] = bottoms;
					this._tops[series] = tops;
				}
				if (members[0] is NBarSeries) this._barGroups.Add(members.Cast<NBarSeries>().ToList());
			}
			if (this._max - this._min < 1e-9) this._max = this._min + 1;
			double step = NiceStep((this._max - this._min) / 5);
			this._min = Math.Floor(this._min / step) * step;
			this._max = Math.Ceiling(this._max / step) * step;
		}

		private static bool IsStacked(NSeries series)
		{
			NBarSeries bar = series as NBarSeries;
			if (bar != null) return bar.MultiBarMode == MultiBarMode.Stacked || bar.MultiBarMode == MultiBarMode.StackedPercent;
			NLineSeries line = series as NLineSeries;
			if (line != null) return line.MultiLineMode == MultiLineMode.Stacked || line.MultiLineMode == MultiLineMode.StackedPercent;
			NAreaSeries area = series as NAreaSeries;
			return area != null && (area.MultiAreaMode == MultiAreaMode.Stacked || area.MultiAreaMode == MultiAreaMode.StackedPercent);
		}

		private static bool IsPercent(NSeries series)
		{
			NBarSeries bar = series as NBarSeries;
			NLineSeries line = series as NLineSeries;
			NAreaSeries area = series as NAreaSeries;
			return (bar != null && bar.MultiBarMode == MultiBarMode.StackedPercent) || (line != null && line.MultiLineMode == MultiLineMode.StackedPercent)
				|| (area != null && area.MultiAreaMode == MultiAreaMode.StackedPercent);
		}

		private static double NiceStep(double rough)
		{
			double power = Math.Pow(10, Math.Floor(Math.Log10(rough)));
			double fraction = rough / power;
			return (fraction <= 1 ? 1 : fraction <= 2 ? 2 : fraction <= 5 ? 5 : 10) * power;
		}

		/// <summary>The pixel position of a value along the value axis.</summary>
		private float ValueAt(double value)
		{
			double share = (value - this._min) / (this._max - this._min);
			return this._horizontal ? (float)(this._plot.Left + share * this._plot.Width) : (float)(this._plot.Bottom - share * this._plot.Height);
		}

		/// <summary>The start and length of a category's band along the category axis.</summary>
		private void Band(int index, out float start, out float length)
		{
			length = (this._horizontal ? this._plot.Height : this._plot.Width) / this._categories;
			start = (this._horizontal ? this._plot.Top : this._plot.Left) + index * length;
		}

		private PointF PointAt(int index, double value)
		{
			float start, length;
			this.Band(index, out start, out length);
			float category = start + length / 2, position = this.ValueAt(value);
			return this._horizontal ? new PointF(position, category) : new PointF(category, position);
		}

		private void PaintValueScale(NStandardScaleConfigurator scale)
		{
			double step = NiceStep((this._max - this._min) / 5);
			using (Pen grid = scale.MajorGridStyle.LineStyle.CreatePen())
				for (double value = this._min; value <= this._max + step / 2; value += step)
				{
					float position = this.ValueAt(value);
					string text = PaintingFormat(value);
					SizeF size = scale.LabelStyle.TextStyle.Measure(this._graphics, text);
					if (this._horizontal)
					{
						this._graphics.DrawLine(grid, position, this._plot.Top, position, this._plot.Bottom);
						scale.LabelStyle.TextStyle.Draw(this._graphics, text, new RectangleF(position - size.Width / 2 - 2, this._plot.Bottom + 3, size.Width + 4, size.Height + 2), StringAlignment.Center, StringAlignment.Near);
					}
					else
					{
						this._graphics.DrawLine(grid, this._plot.Left, position, this._plot.Right, position);
						scale.LabelStyle.TextStyle.Draw(this._graphics, text, new RectangleF(this._plot.Left - size.Width - 8, position - size.Height / 2, size.Width + 4, size.Height + 2), StringAlignment.Far, StringAlignment.Center);
					}
				}
		}

		private void PaintCategoryLabels(NStandardScaleConfigurator scale, List<string> labels)
		{
			// Category labels are drawn flat in their band, whatever the scale's label fit mode or
			// angle. Nevron wraps, staggers or rotates them as set.
			for (int i = 0; i < labels.Count && i < this._categories; i++)
			{
				float start, length;
				this.Band(i, out start, out length);
				SizeF size = scale.LabelStyle.TextStyle.Measure(this._graphics, labels[i]);
				RectangleF area = this._horizontal
					? new RectangleF(this._plot.Left - size.Width - 8, start, size.Width + 4, length)
					: new RectangleF(start, this._plot.Bottom + 3, length, size.Height + 2);
				scale.LabelStyle.TextStyle.Draw(this._graphics, labels[i], area, this._horizontal ? StringAlignment.Far : StringAlignment.Center, this._horizontal ? StringAlignment.Center : StringAlignment.Near);
			}
		}

		private void PaintStrips(NStandardScaleConfigurator scale)
		{
			foreach (NScaleStripStyle strip in scale.StripStyles)
			{
				if (!strip.ShowsAt(ChartWallType.Back)) continue;
				double end = strip.Infinite ? this._max : Math.Min(strip.End, this._max);
				for (double begin = strip.Begin; begin < end; begin += Math.Max(1, strip.Interval) * (strip.End - strip.Begin <= 0 ? 1 : strip.End - strip.Begin))
				{
					double stop = Math.Min(end, begin + (strip.End - strip.Begin <= 0 ? 1 : strip.End - strip.Begin));
					float a = this.ValueAt(begin), b = this.ValueAt(stop);
					RectangleF area = this._horizontal ? RectangleF.FromLTRB(Math.Min(a, b), this._plot.Top, Math.Max(a, b), this._plot.Bottom)
						: RectangleF.FromLTRB(this._plot.Left, Math.Min(a, b), this._plot.Right, Math.Max(a, b));
					using (Brush brush = strip.FillStyle.CreateBrush(area)) this._graphics.FillRectangle(brush, area);
					if (!strip.Interlaced && !strip.Infinite) break;
				}
			}
		}

		private void PaintBars(NBarSeries series)
		{
			int groupIndex = this._barGroups.FindIndex(g => g.Contains(series));
			int groupCount = Math.Max(1, this._barGroups.Count);
			double[] bottoms = this._bottoms[series], tops = this._tops[series];
			for (int i = 0; i < tops.Length; i++)
			{
				if (NDataSeries.ToDouble(series.Values[i]) == null) continue;
				float start, length;
				this.Band(i, out start, out length);
				float used = length * Math.Max(10f, Math.Min(100f, series.WidthPercent)) / 100f;
				float width = used / groupCount;
				float from = start + (length - used) / 2 + groupIndex * width;
				float a = this.ValueAt(bottoms[i]), b = this.ValueAt(tops[i]);
				RectangleF bar = this._horizontal ? RectangleF.FromLTRB(Math.Min(a, b), from, Math.Max(a, b), from + width)
					: RectangleF.FromLTRB(from, Math.Min(a, b), from + width, Math.Max(a, b));
				using (Brush brush = series.FillStyle.CreateBrush(bar)) this._graphics.FillRectangle(brush, bar);
				using (Pen pen = series.BorderStyle.CreatePen()) this._graphics.DrawRectangle(pen, bar.X, bar.Y, bar.Width, bar.Height);
			}
		}

		private void PaintArea(NSeries series)
		{
			double[] bottoms = this._bottoms[series], tops = this._tops[series];
			if (tops.Length == 0) return;
			List<PointF> outline = new List<PointF>();
			for (int i = 0; i < tops.Length; i++) outline.Add(this.PointAt(i, tops[i]));
			for (int i = tops.Length - 1; i >= 0; i--) outline.Add(this.PointAt(i, bottoms[i]));
			using (Brush brush = series.FillStyle.CreateBrush(this._plot)) this._graphics.FillPolygon(brush, outline.ToArray());
			using (Pen pen = series.BorderStyle.CreatePen()) this._graphics.DrawPolygon(pen, outline.ToArray());
		}

		private void PaintLine(NLineSeriesBase series)
		{
			if (series == null) return;
			double[] tops = this._tops[series];
			List<PointF> points = new List<PointF>();
			// Empty values were stacked as zero, so the line runs through zero at those points,
			// whatever the series' empty data point settings. Nevron applies those settings.
			for (int i = 0; i < tops.Length; i++)
			{
				PointF point = this.PointAt(i, tops[i]);
				if (series is NStepLineSeries && points.Count > 0) points.Add(this._horizontal ? new PointF(point.X, points[points.Count - 1].Y) : new PointF(points[points.Count - 1].X, point.Y));
				points.Add(point);
			}
			float width = series is NLineSeries ? ((NLineSeries)series).LineSize.ToPixels(0) : series is NStepLineSeries ? ((NStepLineSeries)series).LineSize.ToPixels(0) : 2f;
			using (Pen pen = series.BorderStyle.CreatePen())
			{
				pen.Width = Math.Max(pen.Width, width);
				if (points.Count > 1)
				{
					if (series is NSmoothLineSeries) this._graphics.DrawCurve(pen, points.ToArray());
					else this._graphics.DrawLines(pen, points.ToArray());
				}
			}
			if (!series.MarkerStyle.Visible) return;
			float markWidth = Math.Max(4f, series.MarkerStyle.Width.ToPixels(this._plot.Width));
			float markHeight = Math.Max(4f, series.MarkerStyle.Height.ToPixels(this._plot.Height));
			for (int i = 0; i < tops.Length; i++)
			{
				PointF point = this.PointAt(i, tops[i]);
				RectangleF mark = new RectangleF(point.X - markWidth / 2, point.Y - markHeight / 2, markWidth, markHeight);
				using (Brush brush = series.MarkerStyle.FillStyle.CreateBrush(mark))
				using (Pen pen = series.MarkerStyle.BorderStyle.CreatePen())
				{
					if (series.MarkerStyle.PointShape == PointShape.Ellipse || series.MarkerStyle.PointShape == PointShape.Sphere)
					{
						this._graphics.FillEllipse(brush, mark);
						this._graphics.DrawEllipse(pen, mark);
					}
					else
					{
						this._graphics.FillRectangle(brush, mark);
						this._graphics.DrawRectangle(pen, mark.X, mark.Y, mark.Width, mark.Height);
					}
				}
			}
		}

		private void PaintPoints(NPointSeries series)
		{
			double[] tops = this._tops[series];
			float size = Math.Max(4f, series.Size.ToPixels(Math.Min(this._plot.Width, this._plot.Height)));
			for (int i = 0; i < tops.Length; i++)
			{
				if (NDataSeries.ToDouble(series.Values[i]) == null) continue;
				PointF point = this.PointAt(i, tops[i]);
				RectangleF mark = new RectangleF(point.X - size / 2, point.Y - size / 2, size, size);
				using (Brush brush = series.FillStyle.CreateBrush(mark)) this._graphics.FillEllipse(brush, mark);
				using (Pen pen = series.BorderStyle.CreatePen()) this._graphics.DrawEllipse(pen, mark);
			}
		}

		private void PaintDataLabels(NSeries series)
		{
			if (!series.DataLabelStyle.Visible) return;
			double[] tops = this._tops[series];
			for (int i = 0; i < tops.Length; i++)
			{
				double? value = NDataSeries.ToDouble(series.Values[i]);
				if (value == null) continue;
				// Only the <value> and <label> tokens are replaced. Nevron's other format tokens,
				// such as <percent>, stay as literal text here.
				string text = series.DataLabelStyle.Format.Replace("<value>", PaintingFormat(value.Value))
					.Replace("<label>", i < series.Labels.Count ? Convert.ToString(series.Labels[i]) : "");
				PointF point = this.PointAt(i, tops[i]);
				SizeF size = series.DataLabelStyle.TextStyle.Measure(this._graphics, text);
				float arrow = series.DataLabelStyle.ArrowLength.ToPixels(this._plot.Height);
				RectangleF area = this._horizontal ? new RectangleF(point.X + arrow, point.Y - size.Height / 2, size.Width + 2, size.Height)
					: new RectangleF(point.X - size.Width / 2, point.Y - arrow - size.Height, size.Width + 2, size.Height);
				series.DataLabelStyle.TextStyle.Draw(this._graphics, text, area, StringAlignment.Center, StringAlignment.Center);
			}
		}
	}

	internal static class NPiePainter
	{
		/// <summary>Draws each pie series' values as slices (a ring when it has an inner radius), pulled out by its detachments.</summary>
		internal static void Paint(NChart chart, Graphics graphics, RectangleF bounds)
		{
			foreach (NPieSeries pie in chart.Series.OfType<NPieSeries>().Where(s => s.Visible))
			{
				double total = 0;
				foreach (object value in pie.Values) total += Math.Abs(NDataSeries.ToDouble(value) ?? 0);
				if (total <= 0) continue;
				float side = Math.Min(bounds.Width, bounds.Height);
				float radius = Math.Max(4f, pie.Radius.ToPixels(side) / 2);
				float inner = pie.InnerRadius.ToPixels(radius);
				PointF center = new PointF(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
				float angle = pie.BeginAngle, direction = pie.ClockwiseDirection ? 1 : -1;
				for (int i = 0; i < pie.Values.Count; i++)
				{
					float sweep = (float)(Math.Abs(NDataSeries.ToDouble(pie.Values[i]) ?? 0) / total * pie.TotalAngle) * direction;
					if (sweep == 0) continue;
					double middle = (angle + sweep / 2) * Math.PI / 180;
					float detach = i < pie.Detachments.Count ? (float)pie.Detachments[i] : 0f;
					PointF c = new PointF(center.X + (float)Math.Cos(middle) * detach, center.Y + (float)Math.Sin(middle) * detach);
					RectangleF box = new RectangleF(c.X - radius, c.Y - radius, radius * 2, radius * 2);
					NFillStyle fill = i < pie.PointFills.Count && pie.PointFills[i] != null ? pie.PointFills[i] : pie.FillStyle;
					using (GraphicsPath path = new GraphicsPath())
					{
						path.AddArc(box, angle, sweep);
						if (inner > 0) path.AddArc(new RectangleF(c.X - inner, c.Y - inner, inner * 2, inner * 2), angle + sweep, -sweep);
						else path.AddLine(c, c);
						path.CloseFigure();
						using (Brush brush = fill.CreateBrush(box)) graphics.FillPath(brush, path);
						using (Pen pen = pie.BorderStyle.CreatePen()) graphics.DrawPath(pen, path);
					}
					if (pie.DataLabelStyle.Visible)
					{
						string text = pie.DataLabelStyle.Format.Replace("<value>", NPanelPainter.FormatValue(NDataSeries.ToDouble(pie.Values[i]) ?? 0))
							.Replace("<label>", Convert.ToString(pie.Labels[i]));
						// Rim and Spider labels sit at the same spot just outside the slice, with
						// no leader line. Nevron draws Spider labels with connector lines.
						float at = pie.LabelMode == PieLabelMode.Center ? (radius + inner) / 2 : radius + 12;
						PointF p = new PointF(c.X + (float)Math.Cos(middle) * at, c.Y + (float)Math.Sin(middle) * at);
						SizeF size = pie.DataLabelStyle.TextStyle.Measure(graphics, text);
						pie.DataLabelStyle.TextStyle.Draw(graphics, text, new RectangleF(p.X - size.Width / 2, p.Y - size.Height / 2, size.Width + 2, size.Height), StringAlignment.Center, StringAlignment.Center);
					}
					angle += sweep;
				}
			}
		}
	}
}
