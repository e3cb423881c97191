using System.Windows.Forms;
using NorroRa.WebUI.Editor;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>
	/// Quick Start's "Custom Editors" page: lists the grid's custom editors, adds and removes them and
	/// edits the selected one. It works on the Quick Start's copy (_customEditors), which the editor
	/// copies to the grid's CustomEditors on OK/Apply.
	/// </summary>
	public class CustomEditors : UserControl
	{
		QuickStart _form;
		readonly CollectionPropertiesViewer _viewer = new CollectionPropertiesViewer();
		readonly FlowLayoutPanel _buttons = new FlowLayoutPanel();

		public CustomEditors()
		{
			Button add = new Button();
			add.Text = "Add";
			add.Click += new System.EventHandler(this._add_Click);
			Button remove = new Button();
			remove.Text = "Remove";
			remove.Click += new System.EventHandler(this._remove_Click);
			this._buttons.Controls.AddRange(new Control[] { add, remove });
			this._buttons.Dock = DockStyle.Top;
			this._buttons.Height = 32;
			this._viewer.Dock = DockStyle.Fill;
			this._viewer.PropertyGrid.PropertyValueChanged += delegate { Helper.MarkDirty(this); this.OnShow(); };
			this.Controls.Add(this._viewer);
			this.Controls.Add(this._buttons);
		}

		public void OnInitialized(QuickStart form)
		{
			this._form = form;
		}

		public void OnLoad()
		{
			this.OnShow();
		}

		public void OnShow()
		{
			this._viewer.InitializeCustomCollection(this._form._customEditors);
		}

		private void _add_Click(object sender, System.EventArgs e)
		{
			WebGridCustomEditor editor = new WebGridCustomEditor();
			editor.Name = "CustomEditor" + (this._form._customEditors.Count + 1);
			this._form._customEditors.Add(editor);
			Helper.MarkDirty(this);
			this.OnShow();
		}

		private void _remove_Click(object sender, System.EventArgs e)
		{
			WebGridCustomEditor editor = this._viewer.PropertyGrid.SelectedObject as WebGridCustomEditor;
			if (editor != null)
			{
				this._form._customEditors.Remove(editor);
				Helper.MarkDirty(this);
				this.OnShow();
			}
		}
	}
}
