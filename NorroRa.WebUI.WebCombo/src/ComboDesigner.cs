namespace NorroRa.WebUI.WebCombo
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// The WebCombo designer dialog: edits a copy of the combo's layout settings and writes it
	/// back to the combo on OK.
	/// </summary>
	public class ComboDesigner : Form
	{
		private readonly WebCombo _Combo;
		internal readonly LayoutSet _Layout;
		internal readonly PropertyGrid _Grid = new PropertyGrid();
		internal readonly Button _OK = new Button();
		private readonly Button _Cancel = new Button();

		public ComboDesigner(WebCombo combo)
		{
			_Combo = combo;
			// The dialog edits this copy, so Cancel leaves the combo's own layout settings
			// untouched.
			_Layout = WebCombo.CreateLayoutSet(combo);
			_Layout.CopyFrom(combo.LayoutSettings);

			Text = "WebCombo Designer - " + combo.ID;
			ClientSize = new System.Drawing.Size(420, 480);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;

			_Grid.SelectedObject = _Layout;
			_Grid.SetBounds(8, 8, 404, 430);
			_Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_OK.Text = "OK";
			_OK.SetBounds(256, 446, 75, 26);
			_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			_OK.Click += new EventHandler(OnOKClick);
			_Cancel.Text = "Cancel";
			_Cancel.SetBounds(337, 446, 75, 26);
			_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			// Cancel closes through its DialogResult alone. OK has none, so only OnOKClick writes
			// the copy back.
			_Cancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { _Grid, _OK, _Cancel });
			AcceptButton = _OK;
			CancelButton = _Cancel;
		}

		private void OnOKClick(object sender, EventArgs e)
		{
			// This is the only place edits reach the combo. Setting DialogResult afterwards is
			// what closes the modal dialog.
			_Combo.LayoutSettings.CopyFrom(_Layout);
			DialogResult = DialogResult.OK;
		}
	}
}
