// Stand-in for the Nevron graphics core library (outside code, not available): fill, stroke,
// shadow, font, text, frame, light, projection and render settings, written from the chart
// engine's calls. The chart stand-in draws with the fills, strokes and fonts; the 3D, light and
// filter settings are kept but not drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Nevron.GraphicsCore
{
	public abstract class NFillStyle
	{
		private float _transparencyPercent;

		public NImageFiltersStyle ImageFiltersStyle { get; } = new NImageFiltersStyle();

		public void SetTransparencyPercent(float percent)
		{
			this._transparencyPercent = Math.Max(0f, Math.Min(100f, percent));
		}

		/// <summary>The fill's main colour, used for lines and legend marks.</summary>
		internal abstract Color MainColor { get; }

		internal abstract Brush CreateBrush(RectangleF bounds);

		protected Color Transparent(Color color)
		{
			return Color.FromArgb((int)(color.A * (100f - this._transparencyPercent) / 100f), color);
		}
	}

	public class NColorFillStyle : NFillStyle
	{
		public NColorFillStyle() : this(Color.White) { }
		public NColorFillStyle(Color color) { this.Color = color; }
		public Color Color { get; set; }
		internal override Color MainColor { get { return this.Transparent(this.Color); } }
		internal override Brush CreateBrush(RectangleF bounds) { return new SolidBrush(this.MainColor); }
	}

	public abstract class NTextureFillStyle : NFillStyle
	{
		public NTextureMappingStyle TextureMappingStyle { get; } = new NTextureMappingStyle();
	}

	public class NGradientFillStyle : NTextureFillStyle
	{
		public GradientStyle Style { get; set; }
		public GradientVariant Variant { get; set; }
		public Color BeginColor { get; set; } = Color.White;
		public Color EndColor { get; set; } = Color.Black;
		internal override Color MainColor { get { return this.Transparent(this.BeginColor); } }

		internal override Brush CreateBrush(RectangleF bounds)
		{
			if (bounds.Width < 1 || bounds.Height < 1) return new SolidBrush(this.MainColor);
			float angle = 0;
			switch (this.Style)
			{
				case GradientStyle.Vertical: angle = 90; break;
				case GradientStyle.DiagonalDown: angle = 45; break;
				case GradientStyle.DiagonalUp: angle = -45; break;
			}
			bool swap = this.Variant == GradientVariant.Variant2 || this.Variant == GradientVariant.Variant4;
			return new LinearGradientBrush(bounds, this.Transparent(swap ? this.EndColor : this.BeginColor),
				this.Transparent(swap ? this.BeginColor : this.EndColor), angle);
		}
	}

	public class NHatchFillStyle : NTextureFillStyle
	{
		public HatchStyle Style { get; set; }
		public Color BackgroundColor { get; set; } = Color.White;
		public Color ForegroundColor { get; set; } = Color.Black;
		internal override Color MainColor { get { return this.Transparent(this.ForegroundColor); } }
		internal override Brush CreateBrush(RectangleF bounds)
		{
			return new HatchBrush(this.Style, this.Transparent(this.ForegroundColor), this.Transparent(this.BackgroundColor));
		}
	}

	public class NImageFillStyle : NTextureFillStyle
	{
		private readonly string _path;

		public NImageFillStyle() { }
		public NImageFillStyle(string path) { this._path = path; }
		public float Alpha { get; set; } = 1f;
		internal override Color MainColor { get { return Color.Gray; } }

		internal override Brush CreateBrush(RectangleF bounds)
		{
			if (String.IsNullOrEmpty(this._path) || !System.IO.File.Exists(this._path)) return new SolidBrush(Color.Gray);
			using (Image image = Image.FromFile(this._path))
			{
				TextureBrush brush = new TextureBrush(image);
				if (this.TextureMappingStyle.MapLayout == MapLayout.Stretch && bounds.Width >= 1 && bounds.Height >= 1)
				{
					brush.ScaleTransform(bounds.Width / image.Width, bounds.Height / image.Height);
					brush.TranslateTransform(bounds.X, bounds.Y, MatrixOrder.Append);
				}
				return brush;
			}
		}
	}

	public class NTextureMappingStyle
	{
		public MapLayout MapLayout { get; set; }
		public MapMode MapMode { get; set; }
		public NArgbColor BorderColor { get; set; }
		public float HorizontalScale { get; set; } = 1f;
		public float VerticalScale { get; set; } = 1f;
	}

	public class NImageFiltersStyle
	{
		public List<NImageFilter> Filters { get; } = new List<NImageFilter>();
	}

	public abstract class NImageFilter { }

	public abstract class NConvolutionImageFilter : NImageFilter
	{
		public BlurType BlurType { get; set; }
	}

	public class NBevelAndEmbossImageFilter : NConvolutionImageFilter
	{
		public float Angle { get; set; }
		public BevelType BevelType { get; set; }
		public NLength Depth { get; set; }
		public Color LightColor { get; set; }
		public float OriginalOpacity { get; set; }
		public Color ShadowColor { get; set; }
		public NLength Soften { get; set; }
	}

	public class NBlurImageFilter : NConvolutionImageFilter
	{
		public bool AlphaChannelOnly { get; set; }
		public bool BlurBottom { get; set; }
		public bool BlurLeft { get; set; }
		public bool BlurRight { get; set; }
		public bool BlurTop { get; set; }
		public NSizeL Size { get; set; }
	}

	public class NGlowImageFilter : NConvolutionImageFilter
	{
		public Color Color { get; set; }
		public NLength Depth { get; set; }
		public GlowType GlowType { get; set; }
		public float OriginalOpacity { get; set; }
	}

	public class NLightingImageFilter : NConvolutionImageFilter
	{
		public NLength BevelDepth { get; set; }
		public Color DiffuseColor { get; set; }
		public LightSourceType LightSourceType { get; set; }
		public NVector3DF Position { get; set; }
		public float Shininess { get; set; }
		public Color SpecularColor { get; set; }
		public float SurfaceScale { get; set; }
	}

	public class NStrokeStyle
	{
		public NStrokeStyle() { }
		public NStrokeStyle(Color color) { this.Color = color; }
		public PenAlignment Alignment { get; set; }
		public LinePattern Pattern { get; set; }
		public Color Color { get; set; } = Color.Black;
		public DashCap DashCap { get; set; }
		public LineCap StartCap { get; set; }
		public LineCap EndCap { get; set; }
		public int Factor { get; set; } = 1;
		public LineJoin LineJoin { get; set; }
		public NLength Width { get; set; } = new NLength(1f);

		internal Pen CreatePen()
		{
			Pen pen = new Pen(this.Color, Math.Max(0.5f, this.Width.ToPixels(0)));
			pen.StartCap = this.StartCap;
			pen.EndCap = this.EndCap;
			pen.LineJoin = this.LineJoin;
			switch (this.Pattern)
			{
				case LinePattern.Dash: pen.DashStyle = DashStyle.Dash; break;
				case LinePattern.DashDot: pen.DashStyle = DashStyle.DashDot; break;
				case LinePattern.DashDotDot: pen.DashStyle = DashStyle.DashDotDot; break;
				case LinePattern.Dot: pen.DashStyle = DashStyle.Dot; break;
			}
			return pen;
		}
	}

	public class NShadowStyle
	{
		public Color Color { get; set; } = Color.FromArgb(128, Color.Black);
		public NLength FadeLength { get; set; }
		public NPointL Offset { get; set; } = new NPointL();
		public float Scale { get; set; } = 1f;
		public ShadowType Type { get; set; }
	}

	public class NFontStyle
	{
		public NLength EmSize { get; set; } = new NLength(9f, NGraphicsUnit.Point);
		public byte GdiCharSet { get; set; } = 1;
		public bool GdiVerticalFont { get; set; }
		public string Name { get; set; } = "Arial";
		public FontStyle Style { get; set; }

		internal Font CreateFont()
		{
			float size = Math.Max(4f, this.EmSize.ToPixels(0));
			try { return new Font(String.IsNullOrEmpty(this.Name) ? "Arial" : this.Name, size, this.Style, GraphicsUnit.Pixel); }
			catch (ArgumentException) { return new Font(FontFamily.GenericSansSerif, size, this.Style, GraphicsUnit.Pixel); }
		}
	}

	public class NTextStyle
	{
		public NBackplaneStyle BackplaneStyle { get; } = new NBackplaneStyle();
		public NStrokeStyle BorderStyle { get; } = new NStrokeStyle();
		public NFillStyle FillStyle { get; set; } = new NColorFillStyle(Color.Black);
		public NFontStyle FontStyle { get; } = new NFontStyle();
		public NShadowStyle ShadowStyle { get; } = new NShadowStyle();
		public float Orientation { get; set; }
		public bool ReplaceTabsWithSpaces { get; set; } = true;
		public int TabSizeInSpaces { get; set; } = 4;
		public bool TextOverlapsImage { get; set; }

		/// <summary>Writes the text aligned within the rectangle.</summary>
		internal void Draw(Graphics graphics, string text, RectangleF bounds, StringAlignment horizontal, StringAlignment vertical)
		{
			if (String.IsNullOrEmpty(text)) return;
			if (this.ReplaceTabsWithSpaces) text = text.Replace("\t", new string(' ', this.TabSizeInSpaces));
			using (Font font = this.FontStyle.CreateFont())
			using (Brush brush = this.FillStyle.CreateBrush(bounds))
			using (StringFormat format = new StringFormat { Alignment = horizontal, LineAlignment = vertical })
			{
				graphics.DrawString(text, font, brush, bounds, format);
			}
		}

		internal SizeF Measure(Graphics graphics, string text)
		{
			using (Font font = this.FontStyle.CreateFont())
				return graphics.MeasureString(text ?? "", font);
		}
	}

	public class NBackplaneStyle
	{
		public float EdgePercent { get; set; }
		public NFillStyle FillStyle { get; set; } = new NColorFillStyle(Color.White);
		public NSizeL Inflate { get; set; } = new NSizeL(0f, 0f);
		public NShadowStyle ShadowStyle { get; } = new NShadowStyle();
		public BackplaneShape Shape { get; set; }
		public NStandardFrameStyle StandardFrameStyle { get; } = new NStandardFrameStyle();
		public bool Visible { get; set; }
	}

	public class NBackgroundStyle
	{
		public NFillStyle FillStyle { get; set; } = new NColorFillStyle(Color.White);
		public NFrameStyle FrameStyle { get; set; }
	}

	public abstract class NFrameStyle
	{
		/// <summary>The frame's outline colour and width in pixels, drawn round the image.</summary>
		internal abstract void Draw(Graphics graphics, Rectangle bounds);
	}

	public class NStandardFrameStyle : NFrameStyle
	{
		public Color InnerBevelDarkColor { get; set; } = Color.Gray;
		public Color InnerBevelLightColor { get; set; } = Color.White;
		public FrameBevelStyle InnerBevelStyle { get; set; }
		public NLength InnerBevelWidth { get; set; } = new NLength(0f);
		public Color InnerBorderColor { get; set; } = Color.Black;
		public NLength InnerBorderWidth { get; set; } = new NLength(0f);
		public Color OuterBevelDarkColor { get; set; } = Color.Gray;
		public Color OuterBevelLightColor { get; set; } = Color.White;
		public FrameBevelStyle OuterBevelStyle { get; set; }
		public NLength OuterBevelWidth { get; set; } = new NLength(0f);
		public Color OuterBorderColor { get; set; } = Color.Black;
		public NLength OuterBorderWidth { get; set; } = new NLength(1f);

		public void SetPredefinedFrameStyle(PredefinedStandardFrame frame)
		{
			bool doubleFrame = frame == PredefinedStandardFrame.DoubleBorder || frame == PredefinedStandardFrame.DoubleEmboss;
			bool emboss = frame == PredefinedStandardFrame.Emboss || frame == PredefinedStandardFrame.DoubleEmboss || frame == PredefinedStandardFrame.SoftEmboss;
			bool soft = frame == PredefinedStandardFrame.SoftBorder || frame == PredefinedStandardFrame.SoftEmboss;
			this.OuterBorderColor = soft ? Color.Gray : Color.Black;
			this.OuterBorderWidth = new NLength(1f);
			this.OuterBevelStyle = emboss ? FrameBevelStyle.Raised : FrameBevelStyle.None;
			this.OuterBevelWidth = new NLength(emboss ? 3f : 0f);
			this.InnerBevelStyle = emboss && doubleFrame ? FrameBevelStyle.Sunken : FrameBevelStyle.None;
			this.InnerBevelWidth = new NLength(emboss && doubleFrame ? 3f : 0f);
			this.InnerBorderWidth = new NLength(doubleFrame ? 1f : 0f);
		}

		internal override void Draw(Graphics graphics, Rectangle bounds)
		{
			Rectangle r = bounds;
			r = DrawBorder(graphics, r, this.OuterBorderColor, this.OuterBorderWidth);
			r = DrawBevel(graphics, r, this.OuterBevelStyle, this.OuterBevelWidth, this.OuterBevelLightColor, this.OuterBevelDarkColor);
			r = DrawBevel(graphics, r, this.InnerBevelStyle, this.InnerBevelWidth, this.InnerBevelLightColor, this.InnerBevelDarkColor);
			DrawBorder(graphics, r, this.InnerBorderColor, this.InnerBorderWidth);
		}

		private static Rectangle DrawBorder(Graphics graphics, Rectangle r, Color color, NLength width)
		{
			int w = (int)width.ToPixels(0);
			for (int i = 0; i < w; i++)
				using (Pen pen = new Pen(color)) graphics.DrawRectangle(pen, r.X + i, r.Y + i, r.Width - 1 - 2 * i, r.Height - 1 - 2 * i);
			r.Inflate(-w, -w);
			return r;
		}

		private static Rectangle DrawBevel(Graphics graphics, Rectangle r, FrameBevelStyle style, NLength width, Color light, Color dark)
		{
			int w = (int)width.ToPixels(0);
			if (style == FrameBevelStyle.None || w <= 0) return r;
			Color topLeft = style == FrameBevelStyle.Raised ? light : dark;
			Color bottomRight = style == FrameBevelStyle.Raised ? dark : light;
			for (int i = 0; i < w; i++)
			{
				using (Pen pen = new Pen(topLeft))
				{
					graphics.DrawLine(pen, r.Left + i, r.Top + i, r.Right - 1 - i, r.Top + i);
					graphics.DrawLine(pen, r.Left + i, r.Top + i, r.Left + i, r.Bottom - 1 - i);
				}
				using (Pen pen = new Pen(bottomRight))
				{
					graphics.DrawLine(pen, r.Left + i, r.Bottom - 1 - i, r.Right - 1 - i, r.Bottom - 1 - i);
					graphics.DrawLine(pen, r.Right - 1 - i, r.Top + i, r.Right - 1 - i, r.Bottom - 1 - i);
				}
			}
			r.Inflate(-w, -w);
			return r;
		}
	}

	public class NImageFrameStyle : NFrameStyle
	{
		public Color BackgroundColor { get; set; } = Color.White;
		public NStrokeStyle BorderStyle { get; } = new NStrokeStyle();
		public NMarginsL CornerMargins { get; set; } = new NMarginsL();
		public NStrokeStyle DarkBorderStyle { get; } = new NStrokeStyle(Color.Gray);
		public NFillStyle FillStyle { get; set; } = new NColorFillStyle(Color.LightGray);
		public float InnerEdgePercent { get; set; }
		public NStrokeStyle LightBorderStyle { get; } = new NStrokeStyle(Color.White);
		public Color LightColor { get; set; } = Color.White;
		public NLength LightEffectSize { get; set; } = new NLength(3f);
		public float OuterEdgePercent { get; set; }
		public Color ShadowColor { get; set; } = Color.Gray;
		public NShadowStyle ShadowStyle { get; } = new NShadowStyle();
		public NMarginsL TubeMargins { get; set; } = new NMarginsL(6f, 6f, 6f, 6f);
		public ImageFrameType Type { get; set; }

		internal override void Draw(Graphics graphics, Rectangle bounds)
		{
			int top = (int)this.TubeMargins.Top.ToPixels(bounds.Height), left = (int)this.TubeMargins.Left.ToPixels(bounds.Width);
			int right = (int)this.TubeMargins.Right.ToPixels(bounds.Width), bottom = (int)this.TubeMargins.Bottom.ToPixels(bounds.Height);
			using (Brush brush = this.FillStyle.CreateBrush(bounds))
			{
				graphics.FillRectangle(brush, bounds.X, bounds.Y, bounds.Width, top);
				graphics.FillRectangle(brush, bounds.X, bounds.Bottom - bottom, bounds.Width, bottom);
				graphics.FillRectangle(brush, bounds.X, bounds.Y, left, bounds.Height);
				graphics.FillRectangle(brush, bounds.Right - right, bounds.Y, right, bounds.Height);
			}
			using (Pen pen = this.BorderStyle.CreatePen())
				graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
		}
	}

	public class NMaterialStyle
	{
		public Color Ambient { get; set; }
		public Color Diffuse { get; set; }
		public Color Emissive { get; set; }
		public Color Specular { get; set; }
		public float Shininess { get; set; }
	}

	public class NLightSource
	{
		public Color Ambient { get; set; }
		public Color Diffuse { get; set; }
		public Color Specular { get; set; }
		public float ConstantAttenuation { get; set; }
		public float LinearAttenuation { get; set; }
		public float QuadraticAttenuation { get; set; }
		public float SpotCutoff { get; set; }
		public float SpotExponent { get; set; }
		public NVector3DF Direction { get; set; }
		public NVector3DF Position { get; set; }
		public LightSourceType LightSourceType { get; set; }
	}

	public class NLightModel
	{
		public bool EnableLighting { get; set; }
		public Color GlobalAmbientLight { get; set; }
		public bool LocalViewpointLighting { get; set; }
		public List<NLightSource> LightSources { get; } = new List<NLightSource>();

		/// <summary>Replaces the light sources with one directional light from the preset's side.</summary>
		public void SetPredefinedLightModel(PredefinedLightModel model)
		{
			this.LightSources.Clear();
			int index = (int)model;
			this.LightSources.Add(new NLightSource
			{
				Ambient = Color.FromArgb(64, 64, 64), Diffuse = Color.FromArgb(200, 200, 200), Specular = Color.FromArgb(64, 64, 64),
				LightSourceType = LightSourceType.DirectLight, Position = new NVector3DF(index % 3 - 1, 1, index / 3 - 1)
			});
			this.EnableLighting = true;
		}
	}

	public class NProjection
	{
		public ProjectionType Type { get; set; }
		public float Elevation { get; set; }
		public float PerspectiveAngle { get; set; } = 45f;
		public float XDepth { get; set; }
		public float YDepth { get; set; }
		public float Rotation { get; set; }
		public float ViewerRotation { get; set; }
		public float Zoom { get; set; } = 100f;

		/// <summary>Sets the projection type and the view angles of the preset.</summary>
		public void SetPredefinedProjection(PredefinedProjection projection)
		{
			string name = projection.ToString();
			this.Type = name.StartsWith("Perspective") ? ProjectionType.Perspective : ProjectionType.Parallel;
			bool flat = name.StartsWith("Parallel2D");
			float sign = name.EndsWith("Minus") ? -1f : 1f;
			char axis = name.StartsWith("Perspective") ? name[11] : name[10];
			this.Rotation = flat ? 0f : (axis == 'X' || axis == 'Z' ? 20f * sign : 0f);
			this.Elevation = flat ? 0f : (axis == 'Y' || axis == 'Z' ? 20f * sign : 0f);
			this.ViewerRotation = 0f;
		}
	}

	public class NSettings
	{
		public RenderDevice RenderDevice { get; set; }
		public bool EnableJittering { get; set; }
		public float JitteringDeviation { get; set; }
		public int JitteringSteps { get; set; }
		public RenderSurface RenderSurface { get; set; }
		public ShapeRenderingMode ShapeRenderingMode { get; set; } = ShapeRenderingMode.AntiAlias;
		public TextRenderingHint TextRenderingHint { get; set; }
	}

	public class NInteractivityStyle
	{
		public NTooltipAttribute Tooltip { get; } = new NTooltipAttribute();
		public NCustomMapAreaAttribute CustomMapAreaAttribute { get; } = new NCustomMapAreaAttribute();
	}

	public class NTooltipAttribute
	{
		public string Text { get; set; } = "";
	}

	public class NCustomMapAreaAttribute
	{
		public string JScriptAttribute { get; set; } = "";
	}

	public abstract class NRasterImageFormat
	{
		internal abstract System.Drawing.Imaging.ImageFormat ImageFormat { get; }
	}

	public class NBitmapImageFormat : NRasterImageFormat { internal override System.Drawing.Imaging.ImageFormat ImageFormat { get { return System.Drawing.Imaging.ImageFormat.Bmp; } } }
	public class NGifImageFormat : NRasterImageFormat { internal override System.Drawing.Imaging.ImageFormat ImageFormat { get { return System.Drawing.Imaging.ImageFormat.Gif; } } }
	public class NJpegImageFormat : NRasterImageFormat { internal override System.Drawing.Imaging.ImageFormat ImageFormat { get { return System.Drawing.Imaging.ImageFormat.Jpeg; } } }
	public class NPngImageFormat : NRasterImageFormat { internal override System.Drawing.Imaging.ImageFormat ImageFormat { get { return System.Drawing.Imaging.ImageFormat.Png; } } }

	public abstract class NImage { }

	public class NRasterImage : NImage
	{
		internal NRasterImage(Bitmap bitmap, NRasterImageFormat format) { this.Bitmap = bitmap; this.Format = format; }
		public Bitmap Bitmap { get; }
		internal NRasterImageFormat Format { get; }
	}
}
