using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Web;
using System.Web.UI;
using NorroRa.WebUI.Silverlight;

namespace NorroRa.Samples
{
	/// <summary>
	/// Example subclass of ISSilverlightControl for the sample site: it takes its text font, padding
	/// and background from inner properties of the page markup, and shows them with the XAML
	/// element it reads from the site.
	/// </summary>
	public class SilverlightBanner : ISSilverlightControl
	{
		private readonly ISFont _textFont = new ISFont();
		private readonly ISPadding _padding = new ISPadding();
		private readonly ISBrushSettings _background = new ISBrushSettings();

		public SilverlightBanner()
		{
			ISFont.InitializeDefaultValue(SilverlightFont.Verdana, 18d, _textFont, false);
		}

		public string XamlFile { get; set; }

		public string XamlElement { get; set; }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ISFont TextFont
		{
			get { return _textFont; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ISPadding Padding
		{
			get { return _padding; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ISBrushSettings Background
		{
			get { return _background; }
		}

		protected override void Render(HtmlTextWriter writer)
		{
			Color foreground = TextFont.Foreground.SolidColorBrush.Color;
			ISLinearGradientBrush linear = Background.LinearGradientBrush;
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			Item(writer, "Font", TextFont.FontFamily + " " + TextFont.FontSize.ToString(CultureInfo.InvariantCulture) + " " + TextFont.FontWeight);
			Item(writer, "Foreground", TextFont.Foreground.Mode + " #" + foreground.ToArgb().ToString("X8") + " opacity " + TextFont.Foreground.SolidColorBrush.Opacity.ToString(CultureInfo.InvariantCulture));
			Item(writer, "Padding", string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}", Padding.Left, Padding.Top, Padding.Right, Padding.Bottom));
			Item(writer, "Background", string.Format(CultureInfo.InvariantCulture, "{0} {1} from {2},{3} to {4},{5}", Background.Mode, linear.GradientStops, linear.StartPoint.X, linear.StartPoint.Y, linear.EndPoint.X, linear.EndPoint.Y));
			Item(writer, "CustomFontSource", CustomFontSource);
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Pre);
			writer.WriteEncodedText(string.IsNullOrEmpty(XamlElement) ? GetXamlString(XamlFile) : GetXamlString(XamlFile, XamlElement));
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		private static void Item(HtmlTextWriter writer, string name, string value)
		{
			writer.RenderBeginTag(HtmlTextWriterTag.Li);
			writer.WriteEncodedText(name + ": " + value);
			writer.RenderEndTag();
		}
	}
}
