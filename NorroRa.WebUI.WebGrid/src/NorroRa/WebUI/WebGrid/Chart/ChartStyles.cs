using System;
using System.Drawing.Drawing2D;
using Color = System.Drawing.Color;
using Unit = System.Web.UI.WebControls.Unit;

namespace NorroRa.WebUI.WebGrid.Chart
{
	// The fill, stroke, text, frame and value settings of the pivot chart. A Color.Empty colour
	// and a null length mean "not set": the chart engine then keeps the chart's own value.

	public class ChartFillStyle
	{
		public ChartFillStyle() { }
		/// <summary>
		/// Sets only the colour. ChartFillType already defaults to ColorFillStyle, so this colour
		/// is the one in effect without touching the type.
		/// </summary>
		public ChartFillStyle(Color color) { this.ColorFillStyle.Color = color; }
		/// <summary>
		/// All four sub-styles are created up front, whatever the type. Switching ChartFillType
		/// keeps the other sub-styles' settings instead of resetting them.
		/// </summary>
		public ChartFillType ChartFillType { get; set; } = ChartFillType.ColorFillStyle;
		/// <summary>
		/// Each instance builds its own nested objects, so two fill styles never share one. The
		/// setters still accept null, and callers that chain through these properties then fail.
		/// </summary>
		public ChartColorFillStyle ColorFillStyle { get; set; } = new ChartColorFillStyle();
		public ChartGradientFillStyle GradientFillStyle { get; set; } = new ChartGradientFillStyle();
		public ChartHatchFillStyle HatchFillStyle { get; set; } = new ChartHatchFillStyle();
		public ChartImageFillStyle ImageFillStyle { get; set; } = new ChartImageFillStyle();
	}

	public class ChartColorFillStyle
	{
		/// <summary>
		/// Color.Empty means "not set".
		/// </summary>
		public Color Color { get; set; } = Color.Empty;
		public float TransparancyPercent { get; set; }
	}

	public class ChartTextureFillStyle
	{
		public float TransparancyPercent { get; set; }
		public ChartTextureMappingStyle TextureMappingStyle { get; set; } = new ChartTextureMappingStyle();
	}

	public class ChartGradientFillStyle : ChartTextureFillStyle
	{
		public GradientStyle Style { get; set; }
		public GradientVariant Variant { get; set; }
		public Color BeginColor { get; set; } = Color.Empty;
		public Color EndColor { get; set; } = Color.Empty;
	}

	public class ChartHatchFillStyle : ChartTextureFillStyle
	{
		public HatchStyle Pattern { get; set; }
		public Color BackgroundColor { get; set; } = Color.Empty;
		public Color ForegroundColor { get; set; } = Color.Empty;
	}

	public class ChartImageFillStyle : ChartTextureFillStyle
	{
		public float Alpha { get; set; } = 1f;
		public string ImageUrl { get; set; } = "";
	}

	public class ChartTextureMappingStyle
	{
		public MapLayout MapLayout { get; set; }
		public MapMode MapMode { get; set; }
		public Color BorderColor { get; set; } = Color.Empty;
		public float HorizontalScale { get; set; } = 1f;
		public float VerticalScale { get; set; } = 1f;
	}

	public class ChartStrokeStyle
	{
		public PenAlignment Alignment { get; set; }
		public LinePattern Pattern { get; set; }
		public Color Color { get; set; } = Color.Empty;
		public DashCap DashCap { get; set; }
		public LineCap StartCap { get; set; }
		public LineCap EndCap { get; set; }
		/// <summary>
		/// Defaults to 1, not 0. A new stroke style therefore never starts with a zero factor.
		/// </summary>
		public int Factor { get; set; } = 1;
		public LineJoin LineJoin { get; set; }
		/// <summary>
		/// Null means "not set". Zero is a real width.
		/// </summary>
		public float? Width { get; set; }
	}

	public class ChartShadowStyle
	{
		public Color Color { get; set; } = Color.Empty;
		public float? FadeLength { get; set; }
		public ChartPointValue Offset { get; set; } = new ChartPointValue();
		public float Scale { get; set; } = 1f;
		public ShadowType Type { get; set; }
	}

	public class ChartTextStyle
	{
		public ChartBackplaneStyle BackPlaneStyle { get; set; } = new ChartBackplaneStyle();
		public ChartStrokeStyle BorderStyle { get; set; } = new ChartStrokeStyle();
		public ChartFillStyle FillStyle { get; set; } = new ChartFillStyle();
		public ChartFontStyle FontStyle { get; set; } = new ChartFontStyle();
		public ChartShadowStyle ShadowStyle { get; set; } = new ChartShadowStyle();
		public float Orientation { get; set; }
		public bool ReplaceTabsWithSpaces { get; set; } = true;
		public int TabSizeInSpaces { get; set; } = 4;
		public bool TextOverlapsImage { get; set; }
	}

	public class ChartFontStyle
	{
		public float? EmSize { get; set; }
		/// <summary>
		/// Kept as the default; do not change it to 0 assuming that means "not set", since this
		/// property is not nullable.
		/// </summary>
		public byte GdiCharSet { get; set; } = 1;
		public bool GdiVerticalFont { get; set; }
		public string Name { get; set; } = "Arial";
		public System.Drawing.FontStyle Style { get; set; }
	}

	public class ChartBackplaneStyle
	{
		public float EdgePercent { get; set; }
		public ChartFillStyle FillStyle { get; set; } = new ChartFillStyle();
		public ChartSizeValue Inflate { get; set; } = new ChartSizeValue();
		public ChartShadowStyle ShadowStyle { get; set; } = new ChartShadowStyle();
		public BackplaneShape Shape { get; set; }
		public ChartStandardFrameStyle StandardFrameStyle { get; set; } = new ChartStandardFrameStyle();
	}

	public class ChartFrameStyle
	{
		public ChartFrameType ChartFrameType { get; set; }
		public ChartImageFrameStyle ImageFrameStyle { get; set; } = new ChartImageFrameStyle();
		public ChartStandardFrameStyle StandardFrameStyle { get; set; } = new ChartStandardFrameStyle();
	}

	public class ChartStandardFrameStyle
	{
		/// <summary>
		/// Unlike most colours in this file, the bevel and border colours below default to real
		/// colours, not Color.Empty. They are never "not set" unless a caller sets Color.Empty.
		/// </summary>
		public bool UsePredefinedFrameStyle { get; set; } = true;
		public PredefinedStandardFrame PredefinedFrameStyle { get; set; }
		public Color InnerBevelDarkColor { get; set; } = Color.Gray;
		public Color InnerBevelLightColor { get; set; } = Color.White;
		public Color OuterBevelDarkColor { get; set; } = Color.Gray;
		public Color OuterBevelLightColor { get; set; } = Color.White;
		public Color InnerBorderColor { get; set; } = Color.Black;
		public Color OuterBorderColor { get; set; } = Color.Black;
		public FrameBevelStyle InnerBevelStyle { get; set; }
		public FrameBevelStyle OuterBevelStyle { get; set; }
		public float? InnerBevelWidth { get; set; }
		public float? OuterBevelWidth { get; set; }
		public float? InnerBorderWidth { get; set; }
		public float? OuterBorderWidth { get; set; }
	}

	public class ChartImageFrameStyle
	{
		/// <summary>
		/// These colours also default to concrete values rather than Color.Empty.
		/// </summary>
		public Color BackgroundColor { get; set; } = Color.White;
		public Color ShadowColor { get; set; } = Color.Gray;
		public Color LightColor { get; set; } = Color.White;
		public ChartStrokeStyle BorderStyle { get; set; } = new ChartStrokeStyle();
		public ChartStrokeStyle DarkBorderStyle { get; set; } = new ChartStrokeStyle();
		public ChartStrokeStyle LightBorderStyle { get; set; } = new ChartStrokeStyle();
		public ChartMarginValue CornerMargins { get; set; } = new ChartMarginValue();
		public ChartMarginValue TubeMargins { get; set; } = new ChartMarginValue();
		public ChartFillStyle FillStyle { get; set; } = new ChartFillStyle();
		public float InnerEdgePercent { get; set; }
		public float OuterEdgePercent { get; set; }
		public float? LightEffectSize { get; set; }
		public ChartShadowStyle ShadowStyle { get; set; } = new ChartShadowStyle();
		public ImageFrameType Type { get; set; }
	}

	public class ChartMarkerStyle
	{
		public ChartMarkerStyle() { }
		/// <summary>
		/// Giving a shape also makes the marker visible. The parameterless constructor leaves
		/// Visible false.
		/// </summary>
		public ChartMarkerStyle(PointShape shape) { this.PointShape = shape; this.Visible = true; }
		public PointShape PointShape { get; set; }
		public bool AutoDepth { get; set; } = true;
		public ChartStrokeStyle BorderStyle { get; set; } = new ChartStrokeStyle();
		public float? Depth { get; set; }
		public float? Height { get; set; }
		public float? Width { get; set; }
		public ChartFillStyle FillStyle { get; set; } = new ChartFillStyle();
		public VerticalAlign VerticalAlign { get; set; }
		public bool Visible { get; set; }
	}

	public class ChartDataLabelStyle
	{
		public float? ArrowLength { get; set; }
		public float? ArrowPointerLength { get; set; }
		public ChartStrokeStyle ArrowStrokeStyle { get; set; } = new ChartStrokeStyle();
		/// <summary>
		/// Default format text. Keep it unless the chart is meant to show other label text.
		/// </summary>
		public string Format { get; set; } = "<value>";
		public ChartTextStyle TextStyle { get; set; } = new ChartTextStyle();
		public VerticalAlign VerticalAlign { get; set; }
		public bool Visible { get; set; }
	}

	public class ChartEmptyDataPointsStyle
	{
		public EmptyDataPointsAppearanceMode AppearanceMode { get; set; }
		public ChartStrokeStyle BorderStyle { get; set; } = new ChartStrokeStyle();
		public ChartFillStyle FillStyle { get; set; } = new ChartFillStyle();
		public EmptyDataPointsMarkerMode MarkerMode { get; set; }
		public bool ShowLabels { get; set; }
	}

	public class ChartInteractiveStyle
	{
		public bool Enabled { get; set; }
		/// <summary>
		/// The text and script strings default to "" rather than null, so readers need no null
		/// check until a caller sets null.
		/// </summary>
		public string ToolTip { get; set; } = "";
		public string OnClick { get; set; } = "";
		public string OnMouseOut { get; set; } = "";
		public string OnMouseOver { get; set; } = "";
		public string OnDoubleClick { get; set; } = "";
		public CursorType CursorType { get; set; }
	}

	public class ChartMaterialStyle
	{
		public Color Ambient { get; set; } = Color.Empty;
		public Color Diffuse { get; set; } = Color.Empty;
		public Color Emissive { get; set; } = Color.Empty;
		public Color Specular { get; set; } = Color.Empty;
		public float Shininess { get; set; }
	}

	public class ChartMarginValue
	{
		public float? Bottom { get; set; }
		public float? Left { get; set; }
		public float? Right { get; set; }
		public float? Top { get; set; }
	}

	public class ChartPointValue
	{
		public float? X { get; set; }
		public float? Y { get; set; }
	}

	public class ChartSizeValue
	{
		/// <summary>
		/// Nullable Unit: null means "not set". A zero Unit is a real size.
		/// </summary>
		public Unit? Height { get; set; }
		public Unit? Width { get; set; }
	}

	public class ChartVector3D
	{
		/// <summary>
		/// Plain floats with no "not set" state. A new vector is always (0, 0, 0), so zero is a
		/// real position here.
		/// </summary>
		public float X { get; set; }
		public float Y { get; set; }
		public float Z { get; set; }
	}

	public class ChartScaleLabelAngleValue
	{
		public float CustomAngle { get; set; }
		public ScaleLabelAngleMode LabelAngleMode { get; set; }
	}

	public class ChartImageFilterSettings
	{
		public bool Enabled { get; set; }
		public BlurType BlurType { get; set; }
	}

	public class ChartBevelAndEmbossImageFilterSettings : ChartImageFilterSettings
	{
		/// <summary>
		/// Defaults to 45 degrees. The other float settings in this class left at 0 are real
		/// values, not "not set".
		/// </summary>
		public float Angle { get; set; } = 45f;
		public BevelType BevelType { get; set; }
		public float? Depth { get; set; }
		public float? Soften { get; set; }
		public Color LightColor { get; set; } = Color.White;
		public Color ShadowColor { get; set; } = Color.Black;
		/// <summary>
		/// Opacity 1 is the default, as in the glow filter below. A new filter keeps the original
		/// at full opacity until changed.
		/// </summary>
		public float OriginalOpacity { get; set; } = 1f;
	}

	public class ChartBlurImageFilterSettings : ChartImageFilterSettings
	{
		public bool AlphaChannelOnly { get; set; }
		/// <summary>
		/// All four edges are blurred by default. Turning one off limits the blur to the remaining
		/// edges.
		/// </summary>
		public bool BlurBottom { get; set; } = true;
		public bool BlurLeft { get; set; } = true;
		public bool BlurRight { get; set; } = true;
		public bool BlurTop { get; set; } = true;
		public ChartSizeValue Size { get; set; } = new ChartSizeValue();
	}

	public class ChartGlowImageFilterSettings : ChartImageFilterSettings
	{
		public Color Color { get; set; } = Color.Yellow;
		public float? Depth { get; set; }
		public GlowType GlowType { get; set; }
		public float OriginalOpacity { get; set; } = 1f;
	}

	public class ChartLightingImageFilterSettings : ChartImageFilterSettings
	{
		public float? BevelDepth { get; set; }
		public Color DifuseColor { get; set; } = Color.White;
		public Color SpecularColor { get; set; } = Color.White;
		public LightSourceType LightSourceType { get; set; }
		public ChartVector3D Position { get; set; } = new ChartVector3D();
		/// <summary>
		/// Shininess and SurfaceScale default to 1 rather than 0, the same pattern as the other
		/// scale and alpha settings in this file.
		/// </summary>
		public float Shininess { get; set; } = 1f;
		public float SurfaceScale { get; set; } = 1f;
	}
}
