// Stand-in for the Nevron UI library's look-and-feel types (palette, colour schemes, fill/stroke/shadow
// descriptions and the enums the callers name). They hold the values set on them; the controls
// of this stand-in draw with plain Windows Forms looks.
using System.Drawing;

namespace Nevron.UI.WinForm.Controls
{
	public enum ColorScheme
	{
		VisualStudio2005,
		VS2005,
		Break,
		Blue,
		Office2007Silver,
		Office2010Blue
	}

	public enum PredefinedFrame { VS70, Frame3D }
	public enum GradientStyle { TopToBottom, Vertical, Horizontal }
	public enum FillStyle { Solid, Transparent, Gradient }
	public enum PaletteInheritance { None, Parent }
	public enum TabStyle { Standard, Flat }
	public enum TabAlign { Top, Bottom, Left, Right }
	public enum BorderStyle3D { None, Flat, Raised, Sunken }
	public enum BackgroundType { Solid, Transparent }
	public enum CommandStyle { Text, Image, Content }
	public enum TextBoxInputMode { Text, Int32 }

	/// <summary>The colour scheme a control (or the whole application) is painted with.</summary>
	public class NPalette
	{
		public ColorScheme Scheme { get; set; }
	}

	/// <summary>Application-wide UI settings.</summary>
	public static class NUIManager
	{
		private static readonly NPalette palette = new NPalette();

		public static NPalette Palette { get { return palette; } }

		public static PredefinedFrame Frame { get; private set; }

		public static void SetPredefinedFrame(PredefinedFrame frame)
		{
			Frame = frame;
		}
	}

	public class NFillInfo
	{
		public Color Color { get; set; }
		public Color Gradient1 { get; set; }
		public Color Gradient2 { get; set; }
		public GradientStyle GradientStyle { get; set; }
		public FillStyle FillStyle { get; set; }
	}

	public class NStrokeInfo
	{
		public Color Color { get; set; }
		public int Rounding { get; set; }
	}

	public class NShadowInfo
	{
		public Color Color { get; set; }
		public int OffsetX { get; set; }
		public int OffsetY { get; set; }
	}

	/// <summary>Padding whose sides are assigned one by one (a class, unlike Windows Forms' Padding struct).</summary>
	public class NPadding
	{
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
	}

	/// <summary>The header of a group box: its text, size and padding.</summary>
	public class NHeaderItem
	{
		private readonly NPadding padding = new NPadding();

		public string Text { get; set; }
		public Size Size { get; set; }
		public Size MinimumTextSize { get; set; }
		public NPadding Padding { get { return padding; } }
	}

	public class NBorder
	{
		public BorderStyle3D Style { get; set; }
		public Color BaseColor { get; set; }
	}
}
