using System;
using System.Collections.ObjectModel;
using System.Drawing.Text;
using Color = System.Drawing.Color;
using DockStyle = System.Windows.Forms.DockStyle;
using Unit = System.Web.UI.WebControls.Unit;

namespace NorroRa.WebUI.WebGrid.Chart
{
	/// <summary>
	/// The pivot chart settings of a grid: chart type, per-type series settings, colours, markers,
	/// axes, legend, header, walls, lighting, projection and image format. The chart engine maps
	/// them onto its drawing objects.
	/// </summary>
	public class ChartSettings
	{
		/// <summary>The grid the settings belong to.</summary>
		public WebGrid Grid { get; set; }

		/// <summary>
		/// Column is value 0, so a new ChartSettings and a zeroed ChartType mean the same chart.
		/// </summary>
		public ChartType ChartType { get; set; } = ChartType.Column;
		public ChartImageFormat ImageFormat { get; set; } = ChartImageFormat.Png;
		public BoundsMode BoundsMode { get; set; }
		public bool Visible { get; set; } = true;
		/// <summary>
		/// Null width or height means not set, as distinct from a zero Unit.
		/// </summary>
		public Unit? Width { get; set; }
		public Unit? Height { get; set; }
		public float? Depth { get; set; }

		public ChartSeriesColorSettings SeriesColorCollection { get; } = new ChartSeriesColorSettings();
		public ChartSeriesMarkerSettings SeriesMarkerCollection { get; } = new ChartSeriesMarkerSettings();

		/// <summary>
		/// Each chart type keeps its own settings object. Changing the pie settings leaves the
		/// doughnut's untouched, and switching ChartType does not discard the others.
		/// </summary>
		public ChartSeriesAreaSettings SeriesAreaSettings { get; } = new ChartSeriesAreaSettings();
		public ChartSeriesBarSettings SeriesBarSettings { get; } = new ChartSeriesBarSettings();
		public ChartSeriesColumnSettings SeriesColumnSettings { get; } = new ChartSeriesColumnSettings();
		public ChartSeriesLineSettings SeriesLineSettings { get; } = new ChartSeriesLineSettings();
		public ChartSeriesStepLineSettings SeriesStepLineSettings { get; } = new ChartSeriesStepLineSettings();
		public ChartSeriesSmoothLineSettings SeriesSmoothLineSettings { get; } = new ChartSeriesSmoothLineSettings();
		public ChartSeriesPieSettings SeriesPieSettings { get; } = new ChartSeriesPieSettings();
		public ChartSeriesDoughnutSettings SeriesDoughnutSettings { get; } = new ChartSeriesDoughnutSettings();
		public ChartSeriesPointSettings SeriesPointSettings { get; } = new ChartSeriesPointSettings();

		public ChartXAxisSettings XAxis { get; } = new ChartXAxisSettings();
		public ChartYAxisSettings YAxis { get; } = new ChartYAxisSettings();
		/// <summary>
		/// Unlike X and Y, the Z axis starts hidden.
		/// </summary>
		public ChartZAxisSettings ZAxis { get; } = new ChartZAxisSettings { Visible = false };

		public ChartBackgroundSettings BackgroundSettings { get; } = new ChartBackgroundSettings();
		public ChartVisualEffectSettings VisualEffectSettings { get; } = new ChartVisualEffectSettings();
		public ChartLegendSettings LegendSettings { get; } = new ChartLegendSettings();
		public ChartLabelSettings HeaderSettings { get; } = new ChartLabelSettings();
		public ChartLightModelSettings LightModelSettings { get; } = new ChartLightModelSettings();
		public ChartProjectionSettings ProjectionSettings { get; } = new ChartProjectionSettings();
		public ChartWalls ChartWalls { get; } = new ChartWalls();

		/// <summary>True when the subtype chosen for the current chart type is drawn in 3D.</summary>
		public bool Is3DChart()
		{
			// Only the subtype of the current chart type is read; the stored subtypes of the other
			// types are ignored. Because Line3D equals Line, a chart set to Line3D is 3D only when
			// its line subtype is.
			switch (this.ChartType)
			{
				case ChartType.Area:
					switch (this.SeriesAreaSettings.Type)
					{
						// StakedBySummingUp3D is spelled here as the enum declares it. The alias
						// OverlappedArea3D is covered by Overlaid3D.
						case SeriesAreaType.Overlaid3D: case SeriesAreaType.Stacked3D: case SeriesAreaType.StakedBySummingUp3D:
						case SeriesAreaType.ForwardRibbon3D: case SeriesAreaType.UnderlappedArea3D:
							return true;
					}
					return false;
				case ChartType.Bar:
					// Any match makes it 3D. The aliases Stacked3DBar and OverlappedBar are
					// covered by Stacked and Overlapped, so they give false.
					return Is3D(this.SeriesBarSettings.Type == SeriesBarType.Overlaid3D, this.SeriesBarSettings.Type == SeriesBarType.Stacked3D,
						this.SeriesBarSettings.Type == SeriesBarType.StackedPercent3D, this.SeriesBarSettings.Type == SeriesBarType.Syncronized3D,
						this.SeriesBarSettings.Type == SeriesBarType.Cylinder3D, this.SeriesBarSettings.Type == SeriesBarType.FloatingBar3D);
				case ChartType.Column:
					return Is3D(this.SeriesColumnSettings.Type == SeriesColumnType.Overlaid3D, this.SeriesColumnSettings.Type == SeriesColumnType.Stacked3D,
						this.SeriesColumnSettings.Type == SeriesColumnType.StackedPercent3D, this.SeriesColumnSettings.Type == SeriesColumnType.Syncronized3D,
						this.SeriesColumnSettings.Type == SeriesColumnType.Cylinder3D, this.SeriesColumnSettings.Type == SeriesColumnType.FloatingColumn3D);
				case ChartType.Line:
					switch (this.SeriesLineSettings.Type)
					{
						case SeriesLineType.Overlapped3D: case SeriesLineType.Overlapped3DMarker: case SeriesLineType.Series3D:
						case SeriesLineType.Series3DMarker: case SeriesLineType.Stacked3D: case SeriesLineType.Stacked3DMarker:
						case SeriesLineType.StackedPercent3D: case SeriesLineType.StackedPercent3DMarker:
						// BorderedLine and FilledBorderedLine count as 3D here, along with the
						// subtypes whose names say 3D.
						case SeriesLineType.BorderedLine: case SeriesLineType.FilledBorderedLine:
							return true;
					}
					return false;
				case ChartType.StepLine:
					// Of the step-line subtypes, only the two bordered ones are 3D.
					return Is3D(this.SeriesStepLineSettings.Type == SeriesStepLineType.BorderedStepLine,
						this.SeriesStepLineSettings.Type == SeriesStepLineType.FilledBorderedStepLine);
				case ChartType.Pie:
					return Is3D(this.SeriesPieSettings.Type == SeriesPieType.Pie3D, this.SeriesPieSettings.Type == SeriesPieType.FloatingPie3D);
				case ChartType.Doughnut:
					return Is3D(this.SeriesDoughnutSettings.Type == SeriesDoughnutType.Doughnut3D,
						this.SeriesDoughnutSettings.Type == SeriesDoughnutType.FloatingDoughnut3D);
				// Pie3D is 3D whatever SeriesPieSettings.Type holds.
				case ChartType.Pie3D:
					return true;
			}
			// SmoothLine, Point and Polar charts, and their aliases, are never 3D.
			return false;
		}

		private static bool Is3D(params bool[] matches)
		{
			// True if any argument is true; with no arguments the array is empty and the result is
			// false.
			return Array.IndexOf(matches, true) >= 0;
		}
	}

	/// <summary>The series colours: a predefined list or the user's own, used in turn from StartIndex.</summary>
	public class ChartSeriesColorSettings
	{
		public int StartIndex { get; set; }
		public bool UsePredefinedCollection { get; set; } = true;
		/// <summary>
		/// Ten colours in a fixed order. The initializer runs per instance, so editing this list
		/// affects only one grid's settings.
		/// </summary>
		public ChartSeriesColorCollection PredefinedCollection { get; } = new ChartSeriesColorCollection(
			Color.SteelBlue, Color.Orange, Color.ForestGreen, Color.Firebrick, Color.MediumPurple,
			Color.Goldenrod, Color.Teal, Color.HotPink, Color.SlateGray, Color.YellowGreen);
		/// <summary>
		/// The user's own list starts empty.
		/// </summary>
		public ChartSeriesColorCollection Collection { get; } = new ChartSeriesColorCollection();
	}

	/// <summary>The line markers: a predefined list or the user's own, used in turn.</summary>
	public class ChartSeriesMarkerSettings
	{
		public bool UsePredefinedCollection { get; set; } = true;
		/// <summary>
		/// Six marker shapes in a fixed order, made per instance like the colours.
		/// </summary>
		public ChartSeriesMarkerCollection PredefinedCollection { get; } = new ChartSeriesMarkerCollection(
			PointShape.Ellipse, PointShape.Bar, PointShape.Cross, PointShape.Star, PointShape.DiagonalCross, PointShape.Pyramid);
		public ChartSeriesMarkerCollection Collection { get; } = new ChartSeriesMarkerCollection();
	}

	public class ChartSeriesColorCollection : Collection<ChartFillStyle>
	{
		/// <summary>
		/// Each colour becomes one fill style, in argument order. With no arguments the collection
		/// is empty.
		/// </summary>
		public ChartSeriesColorCollection(params Color[] colors)
		{
			foreach (Color color in colors) this.Add(new ChartFillStyle(color));
		}
	}

	public class ChartSeriesMarkerCollection : Collection<ChartMarkerStyle>
	{
		public ChartSeriesMarkerCollection(params PointShape[] shapes)
		{
			foreach (PointShape shape in shapes) this.Add(new ChartMarkerStyle(shape));
		}
	}

	public class ChartScaleLabelStyle
	{
		public ChartScaleLabelAngleValue Angle { get; set; } = new ChartScaleLabelAngleValue();
		/// <summary>
		/// Labels are centred by default.
		/// </summary>
		public ContentAlignment ContentAlignment { get; set; } = ContentAlignment.MiddleCenter;
		public float? Offset { get; set; }
		public HorizontalAlign RangeAlignment { get; set; }
		public ChartTextStyle TextStyle { get; set; } = new ChartTextStyle();
		public float ValueOffset { get; set; }
		/// <summary>
		/// With the defaults, scale 1 and offset 0 leave values as they are.
		/// </summary>
		public float ValueScale { get; set; } = 1f;
	}

	public class ChartScaleTitleStyle
	{
		public ChartScaleLabelAngleValue Angle { get; set; } = new ChartScaleLabelAngleValue();
		public float? Offset { get; set; }
		public float? RulerOffset { get; set; }
		public HorizontalAlign RulerAlignment { get; set; }
		public string Text { get; set; } = "";
		public ChartTextStyle TextStyle { get; set; } = new ChartTextStyle();
	}

	public class ChartScaleGridStyle
	{
		public ChartStrokeStyle LineStyle { get; set; } = new ChartStrokeStyle();
	}

	public class ChartScaleStripStyle
	{
		public double Begin { get; set; }
		public double End { get; set; }
		public ChartFillStyle FillStyle { get; set; } = new ChartFillStyle();
		public bool Infinite { get; set; }
		public bool Interlaced { get; set; }
		/// <summary>
		/// Interval and Length both start at 1.
		/// </summary>
		public int Interval { get; set; } = 1;
		public int Length { get; set; } = 1;
		public ChartStrokeStyle StrokeStyle { get; set; } = new ChartStrokeStyle();
		public ChartAxis Axis { get; set; }
	}

	public class ChartAxisSettings
	{
		public bool Visible { get; set; } = true;
		public bool AutoLabels { get; set; } = true;
		public bool AutoMinorTicks { get; set; }
		public bool Invert { get; set; }
		public LabelGenerationMode LabelGenerationMode { get; set; }
		public ChartScaleLabelStyle LabelStyle { get; set; } = new ChartScaleLabelStyle();
		public ChartScaleGridStyle MajorGridStyle { get; set; } = new ChartScaleGridStyle();
		public ChartScaleGridStyle MinorGridStyle { get; set; } = new ChartScaleGridStyle();
		public int MinorTickCount { get; set; }
		/// <summary>
		/// One tick per label by default.
		/// </summary>
		public int NumberOfTicksPerLabel { get; set; } = 1;
		public ChartScaleTitleStyle Title { get; set; } = new ChartScaleTitleStyle();
		/// <summary>
		/// Strips start empty, and the list is edited in place, never replaced.
		/// </summary>
		public Collection<ChartScaleStripStyle> StripStyles { get; } = new Collection<ChartScaleStripStyle>();
	}

	public class ChartXAxisSettings : ChartAxisSettings { }
	public class ChartYAxisSettings : ChartAxisSettings { }
	public class ChartZAxisSettings : ChartAxisSettings { }

	public class ChartLegendTitle
	{
		public ChartSizeValue Inflate { get; set; } = new ChartSizeValue();
		public string Text { get; set; } = "";
		public ChartTextStyle TextStyle { get; set; } = new ChartTextStyle();
	}

	public class ChartLegendDataSettings
	{
		public ChartMarginValue CellMargins { get; set; } = new ChartMarginValue();
		public int ColCount { get; set; }
		public int RowCount { get; set; }
		public LegendExpandMode ExpandMode { get; set; }
		public ChartSizeValue MarkSize { get; set; } = new ChartSizeValue();
		public float? TextOffset { get; set; }
	}

	public class ChartLegendSettings
	{
		/// <summary>
		/// The legend docks right by default.
		/// </summary>
		public DockStyle Dock { get; set; } = DockStyle.Right;
		public ChartLegendDataSettings DataSettings { get; set; } = new ChartLegendDataSettings();
		public ChartFillStyle FillStyle { get; set; } = new ChartFillStyle();
		public ChartLegendTitle Footer { get; set; } = new ChartLegendTitle();
		public ChartLegendTitle Header { get; set; } = new ChartLegendTitle();
		public LegendMode Mode { get; set; }
		public ChartStrokeStyle HorizontalBorderStyle { get; set; } = new ChartStrokeStyle();
		public ChartStrokeStyle VerticalBorderStyle { get; set; } = new ChartStrokeStyle();
		public ChartStrokeStyle OuterBottomBorderStyle { get; set; } = new ChartStrokeStyle();
		public ChartStrokeStyle OuterLeftBorderStyle { get; set; } = new ChartStrokeStyle();
		public ChartStrokeStyle OuterRightBorderStyle { get; set; } = new ChartStrokeStyle();
		public ChartStrokeStyle OuterTopBorderStyle { get; set; } = new ChartStrokeStyle();
		public bool ScaleLegendGridLines { get; set; }
		public ChartShadowStyle ShadowStyle { get; set; } = new ChartShadowStyle();
	}

	public class ChartLabelSettings
	{
		public string Text { get; set; } = "";
		public ChartTextStyle TextStyle { get; set; } = new ChartTextStyle();
		public HeaderAlignment Alignment { get; set; }
	}

	public class ChartBackgroundSettings
	{
		public ChartFillStyle FillStyle { get; set; } = new ChartFillStyle();
		public ChartFrameStyle FrameStyle { get; set; } = new ChartFrameStyle();
	}

	public class ChartWallSettings
	{
		public ChartStrokeStyle BorderStyle { get; set; } = new ChartStrokeStyle();
		public ChartFillStyle FillStyle { get; set; } = new ChartFillStyle();
		public ChartShadowStyle ShadowStyle { get; set; } = new ChartShadowStyle();
		public bool Visible { get; set; } = true;
	}

	public class ChartWalls
	{
		public ChartWallSettings Back { get; set; } = new ChartWallSettings();
		public ChartWallSettings Left { get; set; } = new ChartWallSettings();
		public ChartWallSettings Floor { get; set; } = new ChartWallSettings();
	}

	public class ChartLightSourceSettings
	{
		public Color Ambient { get; set; } = Color.Black;
		public Color Difuse { get; set; } = Color.White;
		public Color Specular { get; set; } = Color.White;
		public float ConstantAttenuation { get; set; } = 1f;
		public float LinearAttenuation { get; set; }
		public float QuadraticAttenuation { get; set; }
		/// <summary>
		/// The defaults are a cutoff of 180, exponent 0, and attenuation factors 1, 0 and 0.
		/// </summary>
		public float SpotCutoff { get; set; } = 180f;
		public float SpotExponent { get; set; }
		/// <summary>
		/// Only Z is set, to -1.
		/// </summary>
		public ChartVector3D Direction { get; set; } = new ChartVector3D { Z = -1 };
		public ChartVector3D Position { get; set; } = new ChartVector3D();
		public LightSourceType LightSourceType { get; set; }
	}

	public class ChartLightModelSettings
	{
		public PredefinedLightModel LightModel { get; set; }
		public bool EnableLighting { get; set; } = true;
		public bool LocalViewpointLighting { get; set; }
		/// <summary>
		/// The three-argument overload makes an opaque grey with each channel at 50.
		/// </summary>
		public Color GlobalAmbientLight { get; set; } = Color.FromArgb(50, 50, 50);
		/// <summary>
		/// No light sources are defined at first.
		/// </summary>
		public Collection<ChartLightSourceSettings> LightSources { get; } = new Collection<ChartLightSourceSettings>();
	}

	public class ChartProjectionSettings
	{
		public bool UsePredefinedProjection { get; set; } = true;
		/// <summary>
		/// A predefined projection is used by default, so the custom angles, depths and rotations
		/// below take effect only when UsePredefinedProjection is false.
		/// </summary>
		public PredefinedProjection PredefinedProjection { get; set; } = PredefinedProjection.Parallel3DZPlus;
		public ProjectionType ProjectionType { get; set; }
		public float Elevation { get; set; }
		public float PerspectiveAngle { get; set; } = 45f;
		public float XDepth { get; set; }
		public float YDepth { get; set; }
		public float Rotation { get; set; }
		public float ViewerRotation { get; set; }
		/// <summary>
		/// Zoom starts at 100 and the perspective angle at 45.
		/// </summary>
		public float Zoom { get; set; } = 100f;
	}

	public class ChartVisualEffectSettings
	{
		/// <summary>
		/// Jittering is off by default; its 4 steps and deviation of 1 are kept ready for when it
		/// is enabled.
		/// </summary>
		public bool EnableJittering { get; set; }
		public float JitteringDeviation { get; set; } = 1f;
		public int JitteringSteps { get; set; } = 4;
		public RenderSurface RenderSurface { get; set; }
		public ShapeRenderingMode ShapeRenderingMode { get; set; }
		/// <summary>
		/// Defaults to TextRenderingHint.SystemDefault, the value 0.
		/// </summary>
		public TextRenderingHint TextRenderingHint { get; set; }
	}
}
