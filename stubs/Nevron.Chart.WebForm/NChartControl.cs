// Stand-in for the Nevron chart web control (outside code, not available), written from the
// chart engine's calls: it holds the docked panels (header, legend, charts) and draws them into a
// bitmap with GDI+. No licence key passes the stand-in, so every image carries an
// "Unlicensed" mark.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using Nevron.GraphicsCore;

namespace Nevron.Chart.WebForm
{
	public class NChartControl : WebControl
	{
		private const int DefaultWidth = 400, DefaultHeight = 300;

		public NChartControl()
		{
			this.Panels.Add(new NCartesianChart { Dock = System.Windows.Forms.DockStyle.Fill });
		}

		/// <summary>The panels in docking order.</summary>
		public List<NDockPanel> Panels { get; } = new List<NDockPanel>();

		/// <summary>The charts among the panels.</summary>
		public IList<NChart> Charts { get { return this.Panels.OfType<NChart>().ToList(); } }

		public NBackgroundStyle BackgroundStyle { get; } = new NBackgroundStyle();
		public NSettings Settings { get; } = new NSettings();
		public NServerSettings ServerSettings { get; } = new NServerSettings();

		/// <summary>Draws the control at its size (400 x 300 pixels when unset).</summary>
		public NImage CreateImage(NRasterImageFormat format)
		{
			int width = this.Width.IsEmpty || this.Width.Type != UnitType.Pixel ? DefaultWidth : Math.Max(1, (int)this.Width.Value);
			int height = this.Height.IsEmpty || this.Height.Type != UnitType.Pixel ? DefaultHeight : Math.Max(1, (int)this.Height.Value);
			Bitmap bitmap = new Bitmap(width, height);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.SmoothingMode = this.Settings.ShapeRenderingMode == ShapeRenderingMode.None || this.Settings.ShapeRenderingMode == ShapeRenderingMode.HighSpeed
					? SmoothingMode.None : SmoothingMode.AntiAlias;
				graphics.TextRenderingHint = this.Settings.TextRenderingHint;
				Rectangle bounds = new Rectangle(0, 0, width, height);
				using (Brush brush = this.BackgroundStyle.FillStyle.CreateBrush(bounds)) graphics.FillRectangle(brush, bounds);
				if (this.Visible) NPanelPainter.Paint(graphics, RectangleF.Inflate(bounds, -2, -2), this.Panels);
				if (this.BackgroundStyle.FrameStyle != null) this.BackgroundStyle.FrameStyle.Draw(graphics, bounds);
				if (!Nevron.NLicenseManager.Instance.IsLicensed)
					using (Font font = new Font(FontFamily.GenericSansSerif, 8f, GraphicsUnit.Pixel))
						graphics.DrawString("Unlicensed", font, Brushes.Gray, 3, height - 12);
			}
			return new NRasterImage(bitmap, format);
		}

		/// <summary>Resolves a virtual path against the current web application (or the application folder).</summary>
		public string MapPath(string path)
		{
			if (String.IsNullOrEmpty(path)) return path;
			if (HttpContext.Current != null) return HttpContext.Current.Server.MapPath(path);
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.TrimStart('~', '/').Replace('/', Path.DirectorySeparatorChar));
		}
	}

	public class NServerSettings
	{
		public NBrowserResponseSettings BrowserResponseSettings { get; } = new NBrowserResponseSettings();
	}

	public class NBrowserResponseSettings
	{
		public ArrayList BrowserResponsePairs { get; } = new ArrayList();
		public object DefaultResponse { get; set; }
	}

	/// <summary>The response that answers with an HTML image map of the chart's interactive points.</summary>
	public class NHtmlImageMapResponse
	{
		public bool CreateImageFile { get; set; } = true;
		public string ImageMapName { get; set; } = "";
	}
}

namespace Nevron.UI.WebForm.Controls
{
	// The chart engine imports this namespace but uses none of its types.
	internal static class NamespacePlaceholder { }
}
