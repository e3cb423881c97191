// Stand-in for the WebCombo renderer, which is not in the tree: it writes the control's own tag
// (id, size and style) around the control's id, as a placeholder preview of the control.
namespace NorroRa.WebUI.WebCombo
{
	using System.IO;
	using System.Web;
	using System.Web.UI;

	internal class WebComboRenderer
	{
		private readonly WebCombo _Combo;
		private readonly StringWriter _Output = new StringWriter();

		internal WebComboRenderer(WebCombo combo)
		{
			_Combo = combo;
		}

		internal void Render()
		{
			HtmlTextWriter writer = new HtmlTextWriter(_Output);
			_Combo.RenderBeginTag(writer);
			writer.Write(HttpUtility.HtmlEncode("WebCombo - " + _Combo.ID));
			_Combo.RenderEndTag(writer);
		}

		internal string GetHtmlString()
		{
			return _Output.ToString();
		}
	}
}
