// Stand-in for the HTML editor control of the NorroRa.WinUI.HtmlEditor assembly, which the WebInput
// designer dialog loads by name. A plain text box holding the HTML source; it has the properties that
// the dialog sets by name.
using System.Windows.Forms;

namespace NorroRa.WinUI.HtmlEditor
{
	public enum EncodingType
	{
		UTF8,
		Unicode,
		ASCII
	}

	public class HtmlEditor : UserControl
	{
		private readonly TextBox source = new TextBox();

		public HtmlEditor()
		{
			source.Multiline = true;
			source.ScrollBars = ScrollBars.Both;
			source.Dock = DockStyle.Fill;
			Controls.Add(source);
		}

		public bool IsContextMenuEnabled { get; set; }
		public bool OpenLinksInNewWindow { get; set; }
		public EncodingType DocumentEncoding { get; set; }

	}
}
