// Stand-in for the Nevron chart library (outside code, not available): panels, charts, legend,
// walls and axes, written from the chart engine's calls. The drawing is in Painting.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nevron.GraphicsCore;

namespace Nevron.Chart
{
	/// <summary>A panel docked to an edge of the control (or filling what the others leave).</summary>
	public class NDockPanel
	{
		public DockStyle Dock { get; set; }
		public NSizeL Size { get; set; } = new NSizeL(0f, 0f);
	}

	public class NLabel : NDockPanel
	{
		public NLabel(string text) { this.Text = text; }
		internal string Text { get; }
		public NTextStyle TextStyle { get; } = new NTextStyle();
		public BoundsMode BoundsMode { get; set; }
		public ContentAlignment ContentAlignment { get; set; } = ContentAlignment.MiddleCenter;
	}

	public class NLegendTitle
	{
		public NSizeL Inflate { get; set; } = new NSizeL(0f, 0f);
		public string Text { get; set; } = "";
		public NTextStyle TextStyle { get; } = new NTextStyle();
	}

	public class NLegendData
	{
		public NMarginsL CellMargins { get; set; } = new NMarginsL(2f, 2f, 2f, 2f);
		public int ColCount { get; set; }
		public int RowCount { get; set; }
		public LegendExpandMode ExpandMode { get; set; }
		public NSizeL MarkSize { get; set; } = new NSizeL(12f, 12f);
		public NLength TextOffset { get; set; } = new NLength(4f);
	}

	public class NLegend : NDockPanel
	{
		public BoundsMode BoundsMode { get; set; }
		public ContentAlignment ContentAlignment { get; set; }
		public bool UseAutomaticSize { get; set; } = true;
		public NLegendData Data { get; } = new NLegendData();
		public NFillStyle FillStyle { get; set; } = new NColorFillStyle(Color.White);
		public NLegendTitle Footer { get; } = new NLegendTitle();
		public NLegendTitle Header { get; } = new NLegendTitle();
		public LegendMode Mode { get; set; }
		public bool ScaleLegendGridLines { get; set; }
		public NShadowStyle ShadowStyle { get; } = new NShadowStyle();
		public NStrokeStyle HorizontalBorderStyle { get; } = new NStrokeStyle();
		public NStrokeStyle VerticalBorderStyle { get; } = new NStrokeStyle();
		public NStrokeStyle OuterBottomBorderStyle { get; } = new NStrokeStyle();
		public NStrokeStyle OuterLeftBorderStyle { get; } = new NStrokeStyle();
		public NStrokeStyle OuterRightBorderStyle { get; } = new NStrokeStyle();
		public NStrokeStyle OuterTopBorderStyle { get; } = new NStrokeStyle();

		/// <summary>The charts that list their series here.</summary>
		internal List<NChart> Charts { get; } = new List<NChart>();
	}

	public class NChartWall
	{
		public NStrokeStyle BorderStyle { get; } = new NStrokeStyle(Color.Gray);
		public NFillStyle FillStyle { get; set; } = new NColorFillStyle(Color.White);
		public NShadowStyle ShadowStyle { get; } = new NShadowStyle();
		public bool Visible { get; set; } = true;
	}

	public class NScaleLabelAngle
	{
		public float CustomAngle { get; set; }
		public ScaleLabelAngleMode LabelAngleMode { get; set; }
	}

	public class NScaleLabelStyle
	{
		public NScaleLabelAngle Angle { get; set; } = new NScaleLabelAngle();
		public ContentAlignment ContentAlignment { get; set; } = ContentAlignment.MiddleCenter;
		public NLength Offset { get; set; } = new NLength(3f);
		public HorzAlign RangeAlignment { get; set; }
		public NTextStyle TextStyle { get; } = new NTextStyle();
		public float ValueOffset { get; set; }
		public float ValueScale { get; set; } = 1f;
	}

	public class NScaleTitleStyle
	{
		public NScaleLabelAngle Angle { get; set; } = new NScaleLabelAngle();
		public NLength Offset { get; set; } = new NLength(3f);
		public HorzAlign RulerAlignment { get; set; }
		public NLength RulerOffset { get; set; }
		public string Text { get; set; } = "";
		public NTextStyle TextStyle { get; } = new NTextStyle();
	}

	public class NScaleGridStyle
	{
		public NStrokeStyle LineStyle { get; } = new NStrokeStyle(Color.Gainsboro);
	}

	public class NScaleStripStyle
	{
		private readonly HashSet<ChartWallType> _walls = new HashSet<ChartWallType>();

		public double Begin { get; set; }
		public double End { get; set; }
		public NFillStyle FillStyle { get; set; } = new NColorFillStyle(Color.FromArgb(60, Color.LightSteelBlue));
		public bool Infinite { get; set; }
		public bool Interlaced { get; set; }
		public int Interval { get; set; } = 1;
		public int Length { get; set; } = 1;
		public NStrokeStyle StrokeStyle { get; } = new NStrokeStyle(Color.Transparent);

		public void SetShowAtWall(ChartWallType wall, bool show)
		{
			if (show) this._walls.Add(wall); else this._walls.Remove(wall);
		}

		internal bool ShowsAt(ChartWallType wall) { return this._walls.Contains(wall); }
	}

	/// <summary>The scale labels: texts added one by one, or copied from a data series.</summary>
	public class NScaleLabelCollection : List<string>
	{
		public void AddRange(IEnumerable items)
		{
			foreach (object item in items) this.Add(Convert.ToString(item));
		}
	}

	public abstract class NScaleConfigurator { }

	public class NStandardScaleConfigurator : NScaleConfigurator
	{
		public bool AutoLabels { get; set; } = true;
		public bool AutoMinorTicks { get; set; }
		public bool Invert { get; set; }
		public LabelGenerationMode LabelGenerationMode { get; set; }
		public NScaleLabelStyle LabelStyle { get; } = new NScaleLabelStyle();
		public NScaleGridStyle MajorGridStyle { get; } = new NScaleGridStyle();
		public NScaleGridStyle MinorGridStyle { get; } = new NScaleGridStyle();
		public MajorTickMode MajorTickMode { get; set; }
		public int MinorTickCount { get; set; }
		public int NumberOfTicksPerLabel { get; set; } = 1;
		public NScaleTitleStyle Title { get; } = new NScaleTitleStyle();
		public List<NScaleStripStyle> StripStyles { get; } = new List<NScaleStripStyle>();
		public NScaleLabelCollection Labels { get; } = new NScaleLabelCollection();
		public LabelFitMode[] LabelFitModes { get; set; } = new LabelFitMode[0];
	}

	public class NAxis
	{
		public bool Visible { get; set; } = true;
		public NScaleConfigurator ScaleConfigurator { get; set; } = new NStandardScaleConfigurator();
		internal NStandardScaleConfigurator Scale { get { return this.ScaleConfigurator as NStandardScaleConfigurator; } }
	}

	public abstract class NChart : NDockPanel
	{
		private readonly Dictionary<ChartWallType, NChartWall> _walls = new Dictionary<ChartWallType, NChartWall>();
		private readonly Dictionary<StandardAxis, NAxis> _axes = new Dictionary<StandardAxis, NAxis>();
		private NLegend _displayOnLegend;

		protected NChart()
		{
			this.Series = new NSeriesCollection(this);
		}

		public NMarginsL DockMargins { get; set; } = new NMarginsL();
		public float Depth { get; set; } = 10f;
		public PredefinedChartStyle PredefinedChartStyle { get; set; }
		public BoundsMode BoundsMode { get; set; }
		public NLightModel LightModel { get; } = new NLightModel();
		public NProjection Projection { get; } = new NProjection();
		public NSeriesCollection Series { get; }

		/// <summary>The legend that lists this chart's series.</summary>
		public NLegend DisplayOnLegend
		{
			get { return this._displayOnLegend; }
			set
			{
				if (this._displayOnLegend != null) this._displayOnLegend.Charts.Remove(this);
				this._displayOnLegend = value;
				if (value != null) value.Charts.Add(this);
			}
		}

		public NChartWall Wall(ChartWallType wall)
		{
			NChartWall result;
			if (!this._walls.TryGetValue(wall, out result)) this._walls[wall] = result = new NChartWall();
			return result;
		}

		public NAxis Axis(StandardAxis axis)
		{
			NAxis result;
			if (!this._axes.TryGetValue(axis, out result)) this._axes[axis] = result = new NAxis();
			return result;
		}

		internal abstract void Paint(Graphics graphics, RectangleF bounds);
	}

	public class NCartesianChart : NChart
	{
		internal override void Paint(Graphics graphics, RectangleF bounds)
		{
			new NCartesianPainter(this, graphics).Paint(bounds);
		}
	}

	public class NPieChart : NChart
	{
		internal override void Paint(Graphics graphics, RectangleF bounds)
		{
			NPiePainter.Paint(this, graphics, bounds);
		}
	}

	public class NSeriesCollection : IEnumerable<NSeriesBase>
	{
		private readonly List<NSeriesBase> _items = new List<NSeriesBase>();
		private readonly NChart _chart;

		internal NSeriesCollection(NChart chart) { this._chart = chart; }

		public int Count { get { return this._items.Count; } }
		public NSeries this[int index] { get { return (NSeries)this._items[index]; } }

		/// <summary>Creates a series of the type, gives it the next automatic colour and adds it.</summary>
		public NSeriesBase Add(SeriesType type)
		{
			NSeries series;
			switch (type)
			{
				case SeriesType.Line: series = new NLineSeries(); break;
				case SeriesType.SmoothLine: series = new NSmoothLineSeries(); break;
				case SeriesType.StepLine: series = new NStepLineSeries(); break;
				case SeriesType.Area: series = new NAreaSeries(); break;
				case SeriesType.Pie: series = new NPieSeries(); break;
				case SeriesType.Point: series = new NPointSeries(); break;
				// Any series type not listed above gives a bar series in this stub, while the
				// library creates a series of the type asked for.
				default: series = new NBarSeries(); break;
			}
			series.FillStyle = new NColorFillStyle(NPalette.Colors[this._items.Count % NPalette.Colors.Length]);
			series.BorderStyle.Color = NPalette.Colors[this._items.Count % NPalette.Colors.Length];
			this._items.Add(series);
			return series;
		}

		public IEnumerator<NSeriesBase> GetEnumerator() { return this._items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return this._items.GetEnumerator(); }
	}

	internal static class NPalette
	{
		internal static readonly Color[] Colors =
		{
			Color.RoyalBlue, Color.DarkOrange, Color.SeaGreen, Color.Crimson, Color.MediumOrchid, Color.Goldenrod, Color.DarkCyan
		};
	}
}
