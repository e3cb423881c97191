// Stand-in for the Nevron graphics core library (outside code, not available): lengths, sizes,
// margins, points, vectors and colour helpers, written from the chart engine's calls.
using System;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Nevron.GraphicsCore
{
	/// <summary>A length in pixels, points or percent of the parent.</summary>
	public struct NLength
	{
		public NLength(float value) : this(value, NGraphicsUnit.Pixel) { }
		public NLength(float value, NGraphicsUnit unit) { this.Value = value; this.IsRelative = false; this.Unit = unit; }
		public NLength(float value, NRelativeUnit unit) { this.Value = value; this.IsRelative = true; this.Unit = NGraphicsUnit.Pixel; }

		public float Value { get; }
		internal bool IsRelative { get; }
		internal NGraphicsUnit Unit { get; }

		public static implicit operator NLength(float value) { return new NLength(value); }

		/// <summary>The length in pixels; a relative length is a percentage of <paramref name="parent"/>.</summary>
		internal float ToPixels(float parent)
		{
			if (this.IsRelative) return parent * this.Value / 100f;
			return this.Unit == NGraphicsUnit.Point ? this.Value * 96f / 72f : this.Value;
		}
	}

	public class NSizeL
	{
		public NSizeL(NLength width, NLength height) { this.Width = width; this.Height = height; }
		public NLength Width { get; set; }
		public NLength Height { get; set; }
	}

	public class NMarginsL
	{
		public NMarginsL() { }
		public NMarginsL(NLength left, NLength top, NLength right, NLength bottom)
		{
			this.Left = left; this.Top = top; this.Right = right; this.Bottom = bottom;
		}
		public NLength Left { get; set; }
		public NLength Top { get; set; }
		public NLength Right { get; set; }
		public NLength Bottom { get; set; }
	}

	public class NPointL
	{
		public NLength X { get; set; }
		public NLength Y { get; set; }
	}

	public struct NVector3DF
	{
		public NVector3DF(float x, float y, float z) { this.X = x; this.Y = y; this.Z = z; }
		public float X { get; }
		public float Y { get; }
		public float Z { get; }
	}

	/// <summary>A colour with float components; its text form is read back by NColor.FromString.</summary>
	public struct NColorF
	{
		public NColorF(Color color) { this.Color = color; }
		internal Color Color { get; }
		public override string ToString()
		{
			return String.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", this.Color.A, this.Color.R, this.Color.G, this.Color.B);
		}
	}

	public struct NArgbColor
	{
		public NArgbColor(Color color) { this.Color = color; }
		internal Color Color { get; }
	}

	public static class NColor
	{
		/// <summary>Reads the "A,R,G,B" text of an NColorF.</summary>
		public static Color FromString(string text)
		{
			string[] parts = text.Split(',');
			if (parts.Length != 4) return ColorFromString(text);
			return Color.FromArgb(Int32.Parse(parts[0], CultureInfo.InvariantCulture), Int32.Parse(parts[1], CultureInfo.InvariantCulture),
				Int32.Parse(parts[2], CultureInfo.InvariantCulture), Int32.Parse(parts[3], CultureInfo.InvariantCulture));
		}

		/// <summary>Reads a colour's ToString() text: "Color [Name]" or "Color [A=.., R=.., G=.., B=..]".</summary>
		public static Color ColorFromString(string text)
		{
			Match argb = Regex.Match(text, @"A=(\d+), R=(\d+), G=(\d+), B=(\d+)");
			if (argb.Success)
				return Color.FromArgb(Int32.Parse(argb.Groups[1].Value), Int32.Parse(argb.Groups[2].Value),
					Int32.Parse(argb.Groups[3].Value), Int32.Parse(argb.Groups[4].Value));
			Match name = Regex.Match(text, @"\[(\w+)\]");
			return name.Success ? Color.FromName(name.Groups[1].Value) : Color.FromName(text.Trim());
		}
	}
}
