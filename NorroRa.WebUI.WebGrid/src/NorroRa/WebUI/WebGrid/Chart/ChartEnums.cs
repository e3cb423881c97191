using System;
using System.ComponentModel;

namespace NorroRa.WebUI.WebGrid.Chart
{
	// The enumerations of the pivot chart settings. Where two generations of the code name one
	// value differently, the second name is an alias of the first, so the value one part sets is
	// the value another part reads; EnumAliasConverter lists such a value once, under its first name.

	public enum ChartEngineType { Default }
	public enum GridInitialView { Grid, Chart, GridAndChart }
	public enum ChartPosition { Top, Bottom, Left, Right }
	public enum RibbonState { Expanded, Collapsed, Hidden }
	public enum ChartImageFormat { Png, Bmp, Gif, Jpeg }
	public enum LicType { NoLicense, Full, Trial }

	/// <summary>
	/// Only enums that have alias names carry this converter.
	/// </summary>
	[TypeConverter(typeof(EnumAliasConverter))]
	public enum ChartType
	{
		/// <summary>
		/// Values follow declaration order: Column is 0, Pie 6, Point 8 and Pie3D 9. Pie3D is a
		/// value of its own, not an alias of Pie.
		/// </summary>
		Column, Bar, Line, SmoothLine, StepLine, Area, Pie, Doughnut, Point, Pie3D, Polar,
		/// <summary>
		/// Each alias equals its target (Bar2D == Bar == 1), so a switch can hold only one of the
		/// two as a case label. A value does not tell which of the two names was set. An alias's
		/// value is counted on from, so a new member written after XYScatter would get 9, the value
		/// of Pie3D. New members therefore go before the aliases.
		/// </summary>
		Area2D = Area, Bar2D = Bar, Line3D = Line, Pie2D = Pie, XYScatter = Point
	}

	[TypeConverter(typeof(EnumAliasConverter))]
	public enum ChartFillType
	{
		ColorFillStyle, GradientFillStyle, HatchFillStyle, ImageFillStyle,
		/// <summary>
		/// Each "Fill" name equals the "FillStyle" member of the same kind.
		/// </summary>
		ColorFill = ColorFillStyle, GradientFill = GradientFillStyle, HatchFill = HatchFillStyle, ImageFill = ImageFillStyle
	}

	[TypeConverter(typeof(EnumAliasConverter))]
	public enum ChartAxis { X, Y, Z, AxisX = X, AxisY = Y }

	[TypeConverter(typeof(EnumAliasConverter))]
	public enum SeriesAreaType
	{
		Overlapped, Overlaid3D, Stacked, Stacked3D, StackedBySummingUp, StakedBySummingUp3D,
		ForwardRibbon, ForwardRibbon3D, UnderlappedArea, UnderlappedArea3D,
		/// <summary>
		/// OverlappedArea3D equals Overlaid3D, so it counts as 3D in Is3DChart.
		/// </summary>
		OverlappedArea = Overlapped, OverlappedArea3D = Overlaid3D
	}

	[TypeConverter(typeof(EnumAliasConverter))]
	public enum SeriesBarType
	{
		Overlapped, Overlaid3D, Stacked, Stacked3D, StackedPercent, StackedPercent3D, Syncronized3D,
		Cylinder3D, FloatingBar, FloatingBar3D,
		/// <summary>
		/// Stacked3DBar equals Stacked, not Stacked3D, so Is3DChart treats it as flat. Only
		/// Stacked3DBar3D is 3D.
		/// </summary>
		OverlappedBar = Overlapped, OverlappedBar3D = Overlaid3D, Stacked3DBar = Stacked, Stacked3DBar3D = Stacked3D
	}

	[TypeConverter(typeof(EnumAliasConverter))]
	public enum SeriesColumnType
	{
		Overlapped, Overlaid3D, Stacked, Stacked3D, StackedPercent, StackedPercent3D, Syncronized3D,
		Cylinder3D, FloatingColumn, FloatingColumn3D,
		/// <summary>
		/// Stacked3DColumn is flat in the same way, and Stacked3DColumn3D equals Stacked3D.
		/// </summary>
		OverlappedColumn = Overlapped, OverlappedColumn3D = Overlaid3D, Stacked3DColumn = Stacked, Stacked3DColumn3D = Stacked3D
	}

	[TypeConverter(typeof(EnumAliasConverter))]
	public enum SeriesLineType
	{
		Overlapped, OverlappedMarker, Overlapped3D, Overlapped3DMarker, Series3D, Series3DMarker,
		Stacked, StackedMarker, Stacked3D, Stacked3DMarker, StackedPercent, StackedPercentMarker,
		StackedPercent3D, StackedPercent3DMarker,
		BorderedLine, FilledBorderedLine, SmoothBorderedLine, SmoothBorderedSymbol, BorderedSymbol, BorderedSymbolLine,
		ArrowedLine, ClosedArrowedLine, SmoothLine, SmoothSymbol, Symbol, SymbolLine, FilledLine,
		/// <summary>
		/// Line equals Overlapped, which is 0 and so also the default of a new setting.
		/// </summary>
		Line = Overlapped
	}

	[TypeConverter(typeof(EnumAliasConverter))]
	public enum SeriesStepLineType { Overlapped, Left, Right, BorderedStepLine, FilledBorderedStepLine, FilledStepLine, StepLine = Overlapped }
	public enum SeriesSmoothLineType { Overlapped, Marker }
	public enum SeriesPieType { Pie, Pie3D, FloatingPie, FloatingPie3D }
	public enum SeriesDoughnutType { Doughnut, Doughnut3D, FloatingDoughnut, FloatingDoughnut3D }
	public enum PieExplodeMode { None, All, BiggestSlice, SmallestSlice }
	[TypeConverter(typeof(EnumAliasConverter))]
	public enum PieStyle { Flat, Conceptual, Sole, Flattened = Flat }
	public enum PieLabelMode { Rim, Center, Spider }
	public enum SeriesLegendMode { Series, DataPoints, None }
	public enum LabelGenerationMode { None, PurePosition, PureValue, Rotate90, Wrap, Stagger2, Stagger3 }
	public enum BoundsMode { Default, Auto, Fit, Stretch }
	public enum HeaderAlignment { TopCenter, TopLeft, TopRight, BottomCenter, BottomLeft, BottomRight }

	public enum PredefinedLightModel
	{
		ODFAEALightModel0, ODFAEALightModel1, ODFAEALightModel2, ODFAEALightModel3, ODFAEALightModel4,
		ODFAEALightModel5, ODFAEALightModel6, ODFAEALightModel7, ODFAEALightModel8, ODFAEALightModel9
	}

	[TypeConverter(typeof(EnumAliasConverter))]
	public enum LightSourceType { DirectLight, SpotLight, Point, Directional = DirectLight }

	public enum PredefinedProjection
	{
		Parallel2DXMinus, Parallel2DXPlus, Parallel2DYMinus, Parallel2DYPlus, Parallel2DZMinus, Parallel2DZPlus,
		Parallel3DXMinus, Parallel3DXPlus, Parallel3DYMinus, Parallel3DYPlus, Parallel3DZMinus, Parallel3DZPlus,
		PerspectiveXMinus, PerspectiveXPlus, PerspectiveYMinus, PerspectiveYPlus
	}

	public enum ProjectionType { Parallel, Perspective }
	public enum PredefinedStandardFrame { Border, DoubleBorder, DoubleEmboss, Emboss, SoftBorder, SoftEmboss }
	public enum FrameBevelStyle { None, Raised, Sunken }

	public enum ImageFrameType
	{
		Bevel, Drop, Emboss, Notch, RoundedBevel, RoundedDrop, RoundedEmboss, RoundedNotch,
		ThinBevel, ThinDrop, ThinEmboss, RoundedThinBevel, RoundedThinDrop, RoundedThinEmboss
	}

	public enum ChartFrameType { None, ImageFrame, StandardFrame }
	public enum GradientStyle { Horizontal, Vertical, DiagonalDown, DiagonalUp, FromCenter, FromCorner }
	public enum GradientVariant { Variant1, Variant2, Variant3, Variant4 }
	public enum MapLayout { Stretch, Center, Tile, TileFlipX, TileFlipY, TileFlipXY, Fit }
	public enum MapMode { Relative, Reference, ImageIndependent }
	public enum LinePattern { Solid, Dash, DashDot, DashDotDot, Dot }
	public enum ShadowType { None, Solid, LinearBlur, RadialBlur, GaussianBlur }
	public enum BackplaneShape { Frame, BottomEdge, InteriorPlusWalls, LeftEdge, TwoWalls }

	public enum ContentAlignment
	{
		TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight
	}

	public enum HorizontalAlign { Center, Left, Right }
	public enum VerticalAlign { Middle, Top, Bottom }

	public enum PointShape
	{
		Bar, Cone, Cross, Cylinder, DiagonalCross, Ellipse, InvertedCone, InvertedPyramid, LineCross,
		LineDiagonalCross, Pyramid, Sphere, Star
	}

	public enum BarShape { Bar, Cone, CutEdgeBar, Cylinder, Ellipsoid, InvertedCone, InvertedPyramid, Pyramid, SmoothEdgeBar }
	public enum LineSegmentShape { Line, Tape, Tube, Ellipsoid }
	public enum LevelOfDetail { Normal, Low, High, Highest }
	public enum SeriesAppearanceMode { Shapes, Line }
	public enum CandleStyle { Box, Snake }
	public enum EmptyDataPointsAppearanceMode { Empty, Diagonal, GapInLine }
	public enum EmptyDataPointsMarkerMode { All, BetweenNonEmptyPoints }
	public enum LegendMode { Normal, DateTimed }
	public enum LegendExpandMode { DownThenRight, DownThenRightBottomUp, RightThenDown, RightThenDownRightToLeft }
	public enum ScaleLabelAngleMode { ConstantAngle, CustomAngle }
	public enum RenderSurface { ClippedRenderSurface, NonClippedRenderSurface }
	public enum ShapeRenderingMode { Default, None, AntiAliasing, HighQuality, HighSpeed }
	public enum BlurType { Normal, Gaussian, Prewitt }
	public enum BevelType { Dome, Australia, Chisel, Diamond }
	public enum GlowType { BluePurpleGreyOrange, RedOrangeGreyBlue }
	public enum CursorType { Default, Pointer, Hand, Crosshair, Help, Wait, Move, Text }

	/// <summary>The aggregate a chart data field applies to the grid rows of each point.</summary>
	public enum ChartAggregateFunction { Sum, Count, Average, Min, Max }
}

namespace NorroRa.WebUI.WebGrid.Localization
{
	// The chart engine's files import this namespace; no type of it is used there.
	internal static class ChartLocalization
	{
	}
}
