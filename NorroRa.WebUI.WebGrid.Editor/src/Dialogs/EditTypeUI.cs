using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>
	/// The column panel's EditType input: one radio button per EditType value, and the custom editor
	/// name, which applies only when EditType is Custom. Changes go to the column at once.
	/// </summary>
	public class EditTypeUI : UserControl
	{
		private WebGridColumn _column;
		private bool _isLoading;
		private readonly FlowLayoutPanel _types = new FlowLayoutPanel();
		private readonly Label _customLabel = new Label();
		private readonly ComboBox _customEditorName = new ComboBox();

		public EditTypeUI(WebGridColumn column)
		{
			_column = column;
			_types.Dock = DockStyle.Fill;
			_types.FlowDirection = FlowDirection.TopDown;
			_types.WrapContents = true;
			// There is one radio per EditType value, each with its Tag holding that value; sharing
			// one panel makes them mutually exclusive.
			foreach (EditType type in Enum.GetValues(typeof(EditType)))
			{
				RadioButton radio = new RadioButton();
				radio.Text = type.ToString();
				radio.Tag = type;
				radio.AutoSize = true;
				radio.Margin = new System.Windows.Forms.Padding(3, 0, 12, 0);
				radio.CheckedChanged += new EventHandler(Type_CheckedChanged);
				_types.Controls.Add(radio);
			}
			_customLabel.Text = "Custom editor name";
			_customLabel.AutoSize = true;
			_customLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			_customEditorName.Width = 200;
			_customEditorName.TextChanged += new EventHandler(CustomEditorName_TextChanged);
			Panel bottom = new Panel();
			bottom.Dock = DockStyle.Bottom;
			bottom.Height = 26;
			_customLabel.Location = new Point(0, 0);
			_customEditorName.Location = new Point(130, 0);
			bottom.Controls.Add(_customLabel);
			bottom.Controls.Add(_customEditorName);
			Controls.Add(_types);
			Controls.Add(bottom);
			// Called last so the radios and the combo exist when values are shown.
			ReflectValues(column);
		}

		/// <summary>
		/// Read from the column, not from the radios.
		/// </summary>
		public EditType SelectedType
		{
			get { return _column.EditType; }
		}

		/// <summary>Shows the values of the given column, which becomes the one edited.</summary>
		public void ReflectValues(WebGridColumn column)
		{
			// Setting the radios and combo text raises their change events; the flag keeps those
			// from writing to the column.
			_isLoading = true;
			_column = column;
			foreach (RadioButton radio in _types.Controls)
				radio.Checked = (EditType)radio.Tag == column.EditType;
			_customEditorName.Items.Clear();
			WebGridTable table = column.Table;
			// A column with no table, or a table with no grid, gets an empty name list but still
			// shows its own name.
			WebGrid grid = table == null ? null : table.Grid;
			if (grid != null)
				foreach (WebGridCustomEditor editor in grid.CustomEditors)
					_customEditorName.Items.Add(editor.Name);
			_customEditorName.Text = column.CustomEditorName;
			_customEditorName.Enabled = column.EditType == EditType.Custom;
			_isLoading = false;
		}

		private void Type_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton radio = (RadioButton)sender;
			// Changing the selection also raises CheckedChanged on the radio being unchecked; only
			// the newly checked one writes, so each change is applied once.
			if (_isLoading || !radio.Checked)
				return;
			_column.EditType = (EditType)radio.Tag;
			_customEditorName.Enabled = _column.EditType == EditType.Custom;
			MarkDirty();
		}

		private void CustomEditorName_TextChanged(object sender, EventArgs e)
		{
			if (_isLoading)
				return;
			_column.CustomEditorName = _customEditorName.Text;
			MarkDirty();
		}

		/// <summary>
		/// Outside GlobalDesigner, changes still reach the column but nothing is marked dirty.
		/// </summary>
		private void MarkDirty()
		{
			if (FindForm() is NorroRa.WebUI.Editor.GlobalDesigner)
				Helper.MarkDirty(this);
		}
	}
}
