// Stand-in for the Nevron chart library (outside code, not available): the enumerations the
// chart engine sets. Written from the engine's calls.
namespace Nevron.Chart
{
	public enum ChartWallType { Back, Floor, Left, Right }
	public enum StandardAxis { PrimaryX, PrimaryY, Depth }
	public enum PredefinedChartStyle { Vertical, HorizontalLeft }
	public enum MajorTickMode { AutoMaxCount }
	public enum LabelGenerationMode { None, PurePosition, PureValue }
	public enum LabelFitMode { None, Rotate90, Wrap, Stagger2, Stagger3 }
	public enum ScaleLabelAngleMode { View, Scale }
	public enum SeriesType { Bar, Line, Area, Pie, SmoothLine, StepLine, Point }
	public enum MultiAreaMode { Series, Stacked, StackedPercent }
	public enum MultiBarMode { Series, Clustered, Stacked, StackedPercent }
	public enum MultiLineMode { Series, Overlapped, Stacked, StackedPercent }
	public enum DataSeriesMask { Y, XLabel }
	public enum SeriesLegendMode { Series, DataPoints, None }
	public enum PieLabelMode { Rim, Center, Spider }
	public enum PieStyle { Flat, Conceptual, Sole }
	public enum LineSegmentShape { Line, Tape, Tube, Ellipsoid }
	public enum BarShape { Bar, Cone, CutEdgeBar, Cylinder, Ellipsoid, InvertedCone, InvertedPyramid, Pyramid, SmoothEdgeBar }
	public enum PointShape { Bar, Cone, Cross, Cylinder, DiagonalCross, Ellipse, InvertedCone, InvertedPyramid, LineCross, LineDiagonalCross, Pyramid, Sphere, Star }
	public enum LevelOfDetail { Normal, Low, High, Highest }
	public enum SeriesAppearanceMode { Shapes, Line }
	public enum CandleStyle { Box, Snake }
	public enum EmptyDataPointsAppearanceMode { Empty, Diagonal, GapInLine }
	public enum EmptyDataPointsMarkerMode { All, BetweenNonEmptyPoints }
	public enum LegendMode { Normal, DateTimed }
	public enum LegendExpandMode { DownThenRight, DownThenRightBottomUp, RightThenDown, RightThenDownRightToLeft }
}
