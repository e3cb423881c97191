// Stand-in for the Nevron graphics core library (outside code, not available): the enumerations
// the chart engine sets. Written from the engine's calls.
namespace Nevron
{
	public enum HorzAlign { Left, Center, Right }
	public enum VertAlign { Top, Middle, Bottom }
}

namespace Nevron.GraphicsCore
{
	public enum NGraphicsUnit { Pixel, Point }
	public enum NRelativeUnit { ParentPercentage }
	public enum BoundsMode { None, Fit, Stretch }
	public enum PredefinedLightModel
	{
		ODFAEALightModel0, ODFAEALightModel1, ODFAEALightModel2, ODFAEALightModel3, ODFAEALightModel4,
		ODFAEALightModel5, ODFAEALightModel6, ODFAEALightModel7, ODFAEALightModel8
	}
	public enum PredefinedProjection
	{
		Parallel2DXMinus, Parallel2DXPlus, Parallel2DYMinus, Parallel2DYPlus, Parallel2DZMinus, Parallel2DZPlus,
		Parallel3DXMinus, Parallel3DXPlus, Parallel3DYMinus, Parallel3DYPlus, Parallel3DZMinus, Parallel3DZPlus,
		PerspectiveXMinus, PerspectiveXPlus, PerspectiveYMinus, PerspectiveYPlus
	}
	public enum ProjectionType { Parallel, Perspective }
	public enum FrameBevelStyle { None, Raised, Sunken }
	public enum PredefinedStandardFrame { Border, DoubleBorder, DoubleEmboss, Emboss, SoftBorder, SoftEmboss }
	public enum ImageFrameType
	{
		Bevel, Drop, Emboss, Notch, RoundedBevel, RoundedDrop, RoundedEmboss, RoundedNotch,
		ThinBevel, ThinDrop, ThinEmboss, RoundedThinBevel, RoundedThinDrop, RoundedThinEmboss
	}
	public enum GradientStyle { Horizontal, Vertical, DiagonalDown, DiagonalUp, FromCenter, FromCorner }
	public enum GradientVariant { Variant1, Variant2, Variant3, Variant4 }
	public enum MapLayout { Stretch, Center, Tile, TileFlipX, TileFlipY, TileFlipXY, Fit }
	public enum MapMode { Relative, Reference, ImageIndependent }
	public enum LinePattern { Solid, Dash, DashDot, DashDotDot, Dot }
	public enum ShadowType { None, Solid, LinearBlur, RadialBlur, GaussianBlur }
	public enum BackplaneShape { Frame, BottomEdge, InteriorPlusWalls, LeftEdge, TwoWalls }
	public enum RenderSurface { ClippedRenderSurface, NonClippedRenderSurface }
	public enum ShapeRenderingMode { Default, None, AntiAlias, HighQuality, HighSpeed }
	public enum BlurType { Normal, Gaussian, Prewitt }
	public enum BevelType { Dome, Australia, Chisel, Diamond }
	public enum GlowType { BluePurpleGreyOrange, RedOrangeGreyBlue }
	public enum LightSourceType { DirectLight, SpotLight, Directional, Point }
	public enum RenderDevice { GDI, OpenGL }
}

namespace Nevron.EnterpriseDataConnectivity
{
	// The chart engine imports this namespace but uses none of its types.
	internal static class NamespacePlaceholder { }
}
