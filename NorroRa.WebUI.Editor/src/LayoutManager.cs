using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using NorroRa.WebUI.Design;

namespace NorroRa.WebUI.Editor
{
	/// <summary>
	/// Lists the layouts of the edited control's product (&lt;InstallFolder&gt;/Layout/List.xml),
	/// previews one on a copy of the working control and applies it to the working control through
	/// the control's LoadLayout(string).
	/// </summary>
	public class LayoutManager : UserControl
	{
		private readonly ListBox _layouts = new ListBox();
		private readonly Button _preview = new Button();
		private readonly Button _apply = new Button();
		private readonly PreviewControl _previewControl = new PreviewControl();
		private object _original;
		private object _working;

		/// <summary>Raised with each control rendered for a preview, before it renders.</summary>
		public event EventHandler<GeneratePreviewArgs> GeneratePreview;
		/// <summary>Raised after a layout has been applied to the working control.</summary>
		public event EventHandler ApplySuccess;

		public LayoutManager()
		{
			Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
			_preview.Text = "Preview";
			_preview.Location = new System.Drawing.Point(4, 3);
			_preview.Click += new EventHandler(Preview_Click);
			_apply.Text = "Apply Layout";
			_apply.Location = new System.Drawing.Point(84, 3);
			_apply.Width = 100;
			_apply.Click += new EventHandler(Apply_Click);
			buttons.Controls.Add(_preview);
			buttons.Controls.Add(_apply);
			_layouts.Dock = DockStyle.Left;
			_layouts.Width = 200;
			_previewControl.Dock = DockStyle.Fill;
			Controls.Add(_previewControl);
			Controls.Add(_layouts);
			Controls.Add(buttons);
		}

		public void Initialize(object original, object working)
		{
			_original = original;
			_working = working;
		}

		public string LayoutFolder
		{
			get
			{
				PropertyInfo folder = _working.GetType().GetProperty("InstallFolder");
				return Path.Combine(folder == null ? "" : (string)folder.GetValue(_working, null), "Layout");
			}
		}

		/// <summary>Lists the layout files that the folder's List.xml names (its LayoutItem DataFile entries).</summary>
		public void OnLoad()
		{
			_layouts.Items.Clear();
			string list = Path.Combine(LayoutFolder, "List.xml");
			if (File.Exists(list))
			{
				XmlDocument layouts = new XmlDocument();
				layouts.Load(list);
				foreach (XmlElement item in layouts.DocumentElement.SelectNodes("LayoutItem"))
					_layouts.Items.Add(item.GetAttribute("DataFile"));
			}
			if (_layouts.Items.Count > 0)
				_layouts.SelectedIndex = 0;
		}

		public ListBox Layouts { get { return _layouts; } }
		public PreviewControl Preview { get { return _previewControl; } }

		private void Preview_Click(object sender, EventArgs e)
		{
			if (_layouts.SelectedItem == null)
				return;
			System.Web.UI.Control copy = (System.Web.UI.Control)Activator.CreateInstance(_working.GetType());
			GlobalDesigner.CopyControl(copy, (System.Web.UI.Control)_working);
			LoadLayout(copy);
			if (GeneratePreview != null)
				GeneratePreview(this, new GeneratePreviewArgs(copy));
			_previewControl.PreviewIntersoftControl((System.Web.UI.Control)_original, copy);
		}

		private void Apply_Click(object sender, EventArgs e)
		{
			if (_layouts.SelectedItem == null)
				return;
			LoadLayout(_working);
			if (ApplySuccess != null)
				ApplySuccess(this, EventArgs.Empty);
		}

		private void LoadLayout(object control)
		{
			control.GetType().GetMethod("LoadLayout", new Type[] { typeof(string) })
				.Invoke(control, new object[] { Path.Combine(LayoutFolder, (string)_layouts.SelectedItem) });
		}
	}
}
