using System;
using System.IO;
using HtmlTextWriter = System.Web.UI.HtmlTextWriter;
using System.Windows.Forms;

namespace NorroRa.WebUI.Editor
{
	/// <summary>
	/// Shows the HTML a design copy of a control renders; its only child (Controls[0]) holds the
	/// markup.
	/// </summary>
	public class PreviewControl : UserControl
	{
		private readonly TextBox _html = new TextBox();

		public PreviewControl()
		{
			_html.Multiline = true;
			_html.ReadOnly = true;
			_html.ScrollBars = ScrollBars.Both;
			_html.WordWrap = false;
			_html.Dock = DockStyle.Fill;
			Controls.Add(_html);
		}

		/// <summary>Renders the design copy; the original stays untouched.</summary>
		public void PreviewIntersoftControl(System.Web.UI.Control original, System.Web.UI.Control design)
		{
			_html.Text = Render(design);
		}

		public void Cleanup()
		{
			_html.Text = "";
		}

		internal static string Render(System.Web.UI.Control control)
		{
			StringWriter writer = new StringWriter();
			try
			{
				control.RenderControl(new HtmlTextWriter(writer));
			}
			catch (Exception e)
			{
				// Controls that need a page or a request to render show why instead.
				writer.Write(e.Message);
			}
			return writer.ToString();
		}
	}
}
