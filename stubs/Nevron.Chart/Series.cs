// Stand-in for the Nevron chart library (outside code, not available): series, data points and
// their styles, written from the chart engine's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Nevron.GraphicsCore;

namespace Nevron.Chart
{
	public class NSeriesLegend
	{
		public string Format { get; set; } = "<label>";
		public bool InheritSeriesShadowColor { get; set; }
		public bool InheritSeriesShadowType { get; set; }
		public SeriesLegendMode Mode { get; set; }
		public NShadowStyle ShadowStyle { get; } = new NShadowStyle();
		public NTextStyle TextStyle { get; } = new NTextStyle();
	}

	public class NDataLabelStyle
	{
		public NLength ArrowLength { get; set; } = new NLength(6f);
		public NLength ArrowPointerLength { get; set; }
		public NStrokeStyle ArrowStrokeStyle { get; } = new NStrokeStyle();
		public string Format { get; set; } = "<value>";
		public NTextStyle TextStyle { get; } = new NTextStyle();
		public VertAlign VertAlign { get; set; }
		public bool Visible { get; set; }
	}

	public class NEmptyDataPointsAppearance
	{
		public EmptyDataPointsAppearanceMode AppearanceMode { get; set; }
		public NStrokeStyle BorderStyle { get; } = new NStrokeStyle();
		public NFillStyle FillStyle { get; set; } = new NColorFillStyle(Color.LightGray);
		public EmptyDataPointsMarkerMode MarkerMode { get; set; }
		public bool ShowLabels { get; set; }
	}

	public class NMarkerStyle
	{
		public PointShape PointShape { get; set; }
		public bool AutoDepth { get; set; }
		public NStrokeStyle BorderStyle { get; } = new NStrokeStyle();
		public NLength Depth { get; set; }
		public NLength Height { get; set; } = new NLength(2.5f, NRelativeUnit.ParentPercentage);
		public NLength Width { get; set; } = new NLength(2.5f, NRelativeUnit.ParentPercentage);
		public NFillStyle FillStyle { get; set; } = new NColorFillStyle(Color.White);
		public VertAlign VertAlign { get; set; }
		public bool Visible { get; set; }
	}

	public class NDataPoint
	{
		public NDataPoint(double value, string label, NFillStyle fillStyle)
		{
			this.Value = value; this.Label = label; this.FillStyle = fillStyle;
		}
		internal double Value { get; }
		internal string Label { get; }
		internal NFillStyle FillStyle { get; }
	}

	/// <summary>A series' values (boxed numbers, or DBNull for an empty point) or labels.</summary>
	public class NDataSeries : ArrayList
	{
		internal NDataSeries(DataSeriesMask mask) { this.Mask = mask; }
		internal DataSeriesMask Mask { get; }

		/// <summary>The index of the largest value.</summary>
		public int FindMaxValue() { return this.Find(1); }

		/// <summary>The index of the smallest value.</summary>
		public int FindMinValue() { return this.Find(-1); }

		private int Find(int sign)
		{
			int found = -1;
			for (int i = 0; i < this.Count; i++)
			{
				double? value = ToDouble(this[i]);
				if (value != null && (found < 0 || sign * value.Value.CompareTo(ToDouble(this[found]).Value) > 0)) found = i;
			}
			return found;
		}

		internal static double? ToDouble(object value)
		{
			if (value == null || value is DBNull) return null;
			return Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	/// <summary>The interactivity style of each data point, by point index.</summary>
	public class NInteractivityStyleCollection
	{
		private readonly Dictionary<int, NInteractivityStyle> _styles = new Dictionary<int, NInteractivityStyle>();

		public NInteractivityStyle this[int index]
		{
			get { NInteractivityStyle style; return this._styles.TryGetValue(index, out style) ? style : null; }
			set { this._styles[index] = value; }
		}

		internal int Count { get { return this._styles.Count; } }
	}

	public abstract class NSeriesBase
	{
		public NSeriesLegend Legend { get; } = new NSeriesLegend();
		public NShadowStyle ShadowStyle { get; } = new NShadowStyle();
		public bool Visible { get; set; } = true;
		public string Name { get; set; } = "";
	}

	public abstract class NSeries : NSeriesBase
	{
		public NStrokeStyle BorderStyle { get; } = new NStrokeStyle();
		public NDataLabelStyle DataLabelStyle { get; } = new NDataLabelStyle();
		public NEmptyDataPointsAppearance EmptyDataPointsAppearance { get; } = new NEmptyDataPointsAppearance();
		public NFillStyle FillStyle { get; set; } = new NColorFillStyle(Color.RoyalBlue);
		public NDataSeries Labels { get; } = new NDataSeries(DataSeriesMask.XLabel);
		public NDataSeries Values { get; } = new NDataSeries(DataSeriesMask.Y);
		public NInteractivityStyleCollection InteractivityStyles { get; } = new NInteractivityStyleCollection();

		/// <summary>The series' data lists in the order of the masks asked for.</summary>
		public ArrayList GetDataSeries(DataSeriesMask first, DataSeriesMask second, bool createMissing)
		{
			ArrayList result = new ArrayList();
			// In this stub every mask other than XLabel gives the Y values and createMissing is
			// ignored, while the library returns the data list that each mask names.
			foreach (DataSeriesMask mask in new[] { first, second })
				result.Add(mask == DataSeriesMask.XLabel ? this.Labels : this.Values);
			return result;
		}
	}

	public class NXYScatterSeries : NSeries { }
	public class NXYZScatterSeries : NXYScatterSeries { }

	public class NAreaSeries : NXYScatterSeries
	{
		public MultiAreaMode MultiAreaMode { get; set; }
		public float DepthPercent { get; set; }
		public bool DropLines { get; set; }
		public double Origin { get; set; }
		public bool UseOrigin { get; set; }
	}

	public class NStockSeries : NXYScatterSeries
	{
		public SeriesAppearanceMode AppearanceMode { get; set; }
		public float CandleDepthPercent { get; set; }
		public CandleStyle CandleStyle { get; set; }
		public NLength CandleWidth { get; set; }
		public NFillStyle DownFillStyle { get; set; } = new NColorFillStyle(Color.Black);
		public NFillStyle UpFillStyle { get; set; } = new NColorFillStyle(Color.White);
		public NStrokeStyle DownStrokeStyle { get; } = new NStrokeStyle();
		public NStrokeStyle HighLowStrokeStyle { get; } = new NStrokeStyle();
		public NStrokeStyle UpStrokeStyle { get; } = new NStrokeStyle();
	}

	public class NBarSeries : NXYZScatterSeries
	{
		public MultiBarMode MultiBarMode { get; set; }
		public NLength BarDepth { get; set; }
		public NLength BarWidth { get; set; }
		public float BarEdgePercent { get; set; }
		public BarShape BarShape { get; set; }
		public float DepthPercent { get; set; }
		public float GapPercent { get; set; }
		public bool HasBottomEdge { get; set; }
		public bool HasTopEdge { get; set; }
		public float WidthPercent { get; set; } = 70f;
		public double Origin { get; set; }
		public bool UseOrigin { get; set; }
	}

	public class NPointSeries : NXYZScatterSeries
	{
		public NLength Size { get; set; } = new NLength(4f, NRelativeUnit.ParentPercentage);
		public LevelOfDetail SphereDetail { get; set; }
	}

	public class NBubbleSeries : NXYZScatterSeries
	{
		public PointShape BubbleShape { get; set; }
		public NLength MaxSize { get; set; }
		public NLength MinSize { get; set; }
	}

	public class NLineSeriesBase : NXYZScatterSeries
	{
		public NMarkerStyle MarkerStyle { get; } = new NMarkerStyle();
	}

	public class NLineSeries : NLineSeriesBase
	{
		public MultiLineMode MultiLineMode { get; set; }
		public float DepthPercent { get; set; }
		public LineSegmentShape LineSegmentShape { get; set; }
		public NLength LineSize { get; set; } = new NLength(2f);
	}

	public class NStepLineSeries : NLineSeriesBase
	{
		public float DepthPercent { get; set; }
		public LineSegmentShape LineSegmentShape { get; set; }
		public NLength LineSize { get; set; } = new NLength(2f);
	}

	public class NSmoothLineSeries : NLineSeriesBase
	{
		public bool Use1DInterpolationForXYScatter { get; set; }
	}

	public class NPieSeries : NSeries
	{
		public float BeginAngle { get; set; }
		public bool ClockwiseDirection { get; set; } = true;
		public NLength InnerRadius { get; set; }
		public PieLabelMode LabelMode { get; set; }
		public float PieEdgePercent { get; set; }
		public PieStyle PieStyle { get; set; }
		public NLength Radius { get; set; } = new NLength(80f, NRelativeUnit.ParentPercentage);
		public float TotalAngle { get; set; } = 360f;
		public List<double> Detachments { get; } = new List<double>();

		/// <summary>The fill of each slice added through AddDataPoint (null: the series fill).</summary>
		internal List<NFillStyle> PointFills { get; } = new List<NFillStyle>();

		public void AddDataPoint(NDataPoint dataPoint)
		{
			this.Values.Add(dataPoint.Value);
			this.Labels.Add(dataPoint.Label);
			this.PointFills.Add(dataPoint.FillStyle);
		}
	}

	public class NPolarSeries : NSeries
	{
		public bool CloseContour { get; set; }
	}

	public class NRadarSeries : NSeries { }
}
