using System;

namespace NorroRa.WebUI.WebGrid.Chart
{
	// The per-type series settings of the pivot chart; the hierarchy follows the series kinds.

	public class SeriesLegend
	{
		/// <summary>
		/// The default format is the single token "&lt;label&gt;".
		/// </summary>
		public string Format { get; set; } = "<label>";
		public bool InheritSeriesShadowColor { get; set; } = true;
		public bool InheritSeriesShadowType { get; set; } = true;
		public SeriesLegendMode Mode { get; set; }
		public ChartShadowStyle ShadowStyle { get; set; } = new ChartShadowStyle();
		public ChartTextStyle TextStyle { get; set; } = new ChartTextStyle();
	}

	/// <summary>
	/// Settings shared by every series kind, including the legend entry and the shadow.
	/// </summary>
	public class SeriesBase
	{
		public SeriesLegend SeriesLegend { get; set; } = new SeriesLegend();
		public ChartShadowStyle ShadowStyle { get; set; } = new ChartShadowStyle();
		public bool Visible { get; set; } = true;
	}

	public class Series : SeriesBase
	{
		public ChartStrokeStyle BorderStyle { get; set; } = new ChartStrokeStyle();
		public ChartDataLabelStyle DataLabelStyle { get; set; } = new ChartDataLabelStyle();
		public ChartEmptyDataPointsStyle EmptyDataPointStyle { get; set; } = new ChartEmptyDataPointsStyle();
		public ChartFillType ChartFillType { get; set; } = ChartFillType.ColorFillStyle;
		public ChartInteractiveStyle InteractiveStyle { get; set; } = new ChartInteractiveStyle();
		public ChartBevelAndEmbossImageFilterSettings BevelAndEmbossImageFilter { get; set; } = new ChartBevelAndEmbossImageFilterSettings();
		public ChartBlurImageFilterSettings BlurImageFilter { get; set; } = new ChartBlurImageFilterSettings();
		public ChartGlowImageFilterSettings GlowImageFilter { get; set; } = new ChartGlowImageFilterSettings();
		public ChartLightingImageFilterSettings LightingImageFilter { get; set; } = new ChartLightingImageFilterSettings();
	}

	/// <summary>
	/// These empty classes only link the hierarchy. A line series is also an XYZ and an XY scatter
	/// series, so a type test for SeriesXYScatter matches every line, area, bar, point, bubble and
	/// stock series.
	/// </summary>
	public class SeriesXYScatter : Series { }
	public class SeriesXYZScatter : SeriesXYScatter { }
	public class SeriesLineBase : SeriesXYZScatter { }

	public class SeriesLine : SeriesLineBase
	{
		public float DepthPercent { get; set; } = 50f;
		public LineSegmentShape LineSegmentShape { get; set; }
		/// <summary>
		/// Nullable sizes keep "not set" apart from 0.
		/// </summary>
		public float? LineSize { get; set; }
	}

	public class SeriesStepLine : SeriesLineBase
	{
		public float DepthPercent { get; set; } = 50f;
		public LineSegmentShape LineSegmentShape { get; set; }
		public float? LineSize { get; set; }
	}

	public class SeriesSmoothLine : SeriesLineBase
	{
		public bool Use1DInterpolationForXYScatter { get; set; }
	}

	/// <summary>
	/// Area derives from the XY scatter directly, not the XYZ one, unlike bar, point and bubble.
	/// </summary>
	public class SeriesArea : SeriesXYScatter
	{
		public float DepthPercent { get; set; } = 50f;
		public bool DropLines { get; set; }
		public double Origin { get; set; }
		public bool UseOrigin { get; set; }
	}

	public class SeriesBar : SeriesXYZScatter
	{
		public float? BarDepth { get; set; }
		public float? BarWidth { get; set; }
		public float BarEdgePercent { get; set; } = 15f;
		public float DepthPercent { get; set; } = 50f;
		public float GapPercent { get; set; } = 50f;
		public float WidthPercent { get; set; } = 70f;
		public BarShape BarShape { get; set; }
		public bool HasBottomEdge { get; set; } = true;
		public bool HasTopEdge { get; set; } = true;
		public double Origin { get; set; }
		public bool UseOrigin { get; set; }
	}

	/// <summary>
	/// Column has exactly the bar settings; only the subtype enums differ.
	/// </summary>
	public class SeriesColumn : SeriesBar { }

	public class SeriesPoint : SeriesXYZScatter
	{
		public float? Size { get; set; }
		public LevelOfDetail SphereDetail { get; set; }
	}

	public class SeriesBubble : SeriesXYZScatter
	{
		public PointShape BubbleShape { get; set; } = PointShape.Ellipse;
		public float? MaxSize { get; set; }
		public float? MinSize { get; set; }
	}

	public class SeriesStock : SeriesXYScatter
	{
		public SeriesAppearanceMode AppearanceMode { get; set; }
		public float CandleDepthPercent { get; set; } = 50f;
		public CandleStyle CandleStyle { get; set; }
		public float? CandleWidth { get; set; }
		public ChartFillStyle DownFillStyle { get; set; } = new ChartFillStyle();
		public ChartFillStyle UpFillStyle { get; set; } = new ChartFillStyle();
		public ChartStrokeStyle DownStrokeStyle { get; set; } = new ChartStrokeStyle();
		public ChartStrokeStyle HighLowStrokeStyle { get; set; } = new ChartStrokeStyle();
		public ChartStrokeStyle UpStrokeStyle { get; set; } = new ChartStrokeStyle();
	}

	/// <summary>
	/// Used by both pie and doughnut settings.
	/// </summary>
	public class SeriesPie : Series
	{
		public float BeginAngle { get; set; }
		public float PieEdgePercent { get; set; } = 10f;
		/// <summary>
		/// A full circle from angle 0, clockwise by default.
		/// </summary>
		public float TotalAngle { get; set; } = 360f;
		public bool ClockwiseDirection { get; set; } = true;
		public float? InnerRadius { get; set; }
		public float? Radius { get; set; }
		public PieLabelMode LabelMode { get; set; }
		public PieStyle PieStyle { get; set; }
		public PieExplodeMode ExplodeMode { get; set; }
		/// <summary>
		/// Explosion is 10 by default, while ExplodeMode defaults to None.
		/// </summary>
		public double Explosion { get; set; } = 10d;
	}

	public class SeriesPolar : Series
	{
		public bool CloseContour { get; set; } = true;
	}

	public class SeriesRadar : Series { }

	// The chart settings hold one of these per chart type: the series settings and the subtype.
	public class ChartSeriesAreaSettings { public SeriesArea Settings { get; set; } = new SeriesArea(); public SeriesAreaType Type { get; set; } }
	public class ChartSeriesBarSettings { public SeriesBar Settings { get; set; } = new SeriesBar(); public SeriesBarType Type { get; set; } }
	public class ChartSeriesColumnSettings { public SeriesColumn Settings { get; set; } = new SeriesColumn(); public SeriesColumnType Type { get; set; } }
	public class ChartSeriesLineSettings { public SeriesLine Settings { get; set; } = new SeriesLine(); public SeriesLineType Type { get; set; } }
	public class ChartSeriesStepLineSettings { public SeriesStepLine Settings { get; set; } = new SeriesStepLine(); public SeriesStepLineType Type { get; set; } }
	public class ChartSeriesSmoothLineSettings { public SeriesSmoothLine Settings { get; set; } = new SeriesSmoothLine(); public SeriesSmoothLineType Type { get; set; } }
	public class ChartSeriesPieSettings { public SeriesPie Settings { get; set; } = new SeriesPie(); public SeriesPieType Type { get; set; } }
	/// <summary>
	/// Point has no subtype enum, so its wrapper holds the settings alone.
	/// </summary>
	public class ChartSeriesPointSettings { public SeriesPoint Settings { get; set; } = new SeriesPoint(); }
	/// <summary>
	/// Doughnut settings are pie settings with InnerRadius set to 50. A pie's InnerRadius stays
	/// null.
	/// </summary>
	public class ChartSeriesDoughnutSettings { public SeriesPie Settings { get; set; } = new SeriesPie { InnerRadius = 50f }; public SeriesDoughnutType Type { get; set; } }
}
