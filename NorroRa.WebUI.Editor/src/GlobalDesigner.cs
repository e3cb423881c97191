using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Nevron.UI.WinForm.Controls;
using NorroRa.WebUI.Editor.Classes;

namespace NorroRa.WebUI.Editor
{
	/// <summary>
	/// The component designer host form. It edits a copy of the control (GetModifiedObject) on
	/// three tabs: Properties (the tree its XML config lays out over the control), Layout Manager
	/// and Structure Manager. Apply raises Apply; OK closes with DialogResult.OK; the host copies the
	/// modified control back. The config's root element holds the tree layout and names the
	/// control's structure methods (LoadMethod, SaveMethod attributes).
	/// </summary>
	public class GlobalDesigner : Form
	{
		private readonly System.Web.UI.Control _original;
		private readonly System.Web.UI.Control _modified;
		private readonly NTabControl _contentTab = new NTabControl();
		private readonly ImageList _tabImageList = new ImageList();
		private readonly PropertiesViewer _propertiesViewer = new PropertiesViewer();
		private readonly LayoutManager _layoutManager = new LayoutManager();
		private readonly StructureManagerTab _structureTab;
		private readonly Button _ok = new Button();
		private readonly Button _apply = new Button();
		private readonly Button _cancel = new Button();

		/// <summary>Raised by OnLoadCustomTab, for the host to add its own tabs.</summary>
		public event EventHandler LoadCustomTab;
		/// <summary>Raised by the Apply button: the host copies the modified control back.</summary>
		public event EventHandler Apply;

		public GlobalDesigner(XmlDocument config, System.Web.UI.Control control, ImageList imageList)
		{
			_original = control;
			_modified = (System.Web.UI.Control)Activator.CreateInstance(control.GetType());
			CopyControl(_modified, control);
			_modified.ID = control.ID;

			Text = "Component Designer";
			Size = new Size(760, 560);
			StartPosition = FormStartPosition.CenterScreen;

			_tabImageList.ColorDepth = ColorDepth.Depth32Bit;
			foreach (Image image in imageList.Images)
				_tabImageList.Images.Add(image);
			_contentTab.ImageList = _tabImageList;
			_contentTab.Dock = DockStyle.Fill;

			_propertiesViewer.Dock = DockStyle.Fill;
			_propertiesViewer.Initialize(config.DocumentElement, _modified, imageList);
			NTabPage properties = new NTabPage();
			properties.Text = "Properties";
			properties.Controls.Add(_propertiesViewer);

			_layoutManager.Dock = DockStyle.Fill;
			_layoutManager.Initialize(_original, _modified);
			_layoutManager.ApplySuccess += new EventHandler(Changed);
			NTabPage layout = new NTabPage();
			layout.Text = "Layout Manager";
			layout.Controls.Add(_layoutManager);

			_structureTab = new StructureManagerTab(_modified);
			_structureTab.Text = "Structure Manager";
			_structureTab.LoadMethod = Attribute(config, "LoadMethod");
			_structureTab.SaveMethod = Attribute(config, "SaveMethod");
			_structureTab.TreeNodesStruct = _propertiesViewer.TreeNodesStruct;

			_contentTab.TabPages.AddRange(new TabPage[] { properties, layout, _structureTab });
			_contentTab.SelectedIndexChanged += new EventHandler(ContentTab_SelectedIndexChanged);
			_propertiesViewer.CommonPropertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(Changed);

			Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
			AddButton(buttons, _cancel, "Cancel", 90);
			AddButton(buttons, _apply, "Apply", 180);
			AddButton(buttons, _ok, "OK", 270);
			_ok.DialogResult = DialogResult.OK;
			_cancel.DialogResult = DialogResult.Cancel;
			_apply.Enabled = false;
			_apply.Click += new EventHandler(Apply_Click);
			AcceptButton = _ok;
			CancelButton = _cancel;

			Controls.Add(_contentTab);
			Controls.Add(buttons);
		}

		public NTabControl ContentTab { get { return _contentTab; } }
		public ImageList TabImageList { get { return _tabImageList; } }
		public PropertiesViewer PropertiesViewer { get { return _propertiesViewer; } }
		public LayoutManager LayoutManagerControl { get { return _layoutManager; } }
		public StructureManagerTab StructureManager { get { return _structureTab; } }

		/// <summary>Whether there are changes to apply; enables the Apply button.</summary>
		public bool ApplyState
		{
			get { return _apply.Enabled; }
			set { _apply.Enabled = value; }
		}

		/// <summary>The copy of the control that the designer edits.</summary>
		public object GetModifiedObject()
		{
			return _modified;
		}

		public void OnLoadCustomTab()
		{
			if (LoadCustomTab != null)
				LoadCustomTab(this, EventArgs.Empty);
		}

		/// <summary>Rebuilds the property tree from the modified control.</summary>
		public void GenerateTreeView()
		{
			_propertiesViewer.RebuildTreeView();
			_structureTab.TreeNodesStruct = _propertiesViewer.TreeNodesStruct;
			ApplyState = true;
		}

		/// <summary>target.CopyFrom(source), the copy every control of the suite offers.</summary>
		internal static void CopyControl(System.Web.UI.Control target, System.Web.UI.Control source)
		{
			target.GetType().GetMethod("CopyFrom", new Type[] { source.GetType() }).Invoke(target, new object[] { source });
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			_layoutManager.OnLoad();
		}

		private void ContentTab_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_contentTab.SelectedTab == _structureTab)
				_structureTab.SelectedIndexChanged();
		}

		private void Apply_Click(object sender, EventArgs e)
		{
			if (Apply != null)
				Apply(this, EventArgs.Empty);
			ApplyState = false;
		}

		private void Changed(object sender, EventArgs e)
		{
			ApplyState = true;
		}

		private static string Attribute(XmlDocument config, string name)
		{
			XmlAttribute attribute = config.DocumentElement.Attributes[name];
			return attribute == null ? null : attribute.Value;
		}

		private static void AddButton(Panel panel, Button button, string text, int right)
		{
			button.Text = text;
			button.Size = new Size(80, 24);
			button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			button.Location = new Point(panel.Width - right, 6);
			panel.Controls.Add(button);
		}
	}
}
