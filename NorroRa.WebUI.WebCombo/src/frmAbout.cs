namespace NorroRa.WebUI.WebCombo
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// The About box of the WebCombo: product, version, control and licence state.
	/// </summary>
	public class frmAbout : Form
	{
		/// <summary>
		/// The caller sets these two fields after construction. OnLoad reads them, and a null combo
		/// shows an empty control name.
		/// </summary>
		internal WebCombo WebCombo;
		internal WebCombo.LicenceInfo _InUseLicenceInfo;
		internal readonly Label _Info = new Label();

		public frmAbout()
		{
			Text = "About WebCombo";
			ClientSize = new System.Drawing.Size(360, 150);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			_Info.SetBounds(12, 12, 336, 90);
			Button ok = new Button();
			ok.Text = "OK";
			ok.SetBounds(273, 112, 75, 26);
			ok.DialogResult = DialogResult.OK;
			Controls.AddRange(new Control[] { _Info, ok });
			AcceptButton = ok;
			// The one OK button answers both Enter and Esc.
			CancelButton = ok;
		}

		protected override void OnLoad(EventArgs e)
		{
			// The text is built here, not in the constructor, because the fields are set only
			// after construction.
			_Info.Text = "WebCombo.NET"
				+ Environment.NewLine + "Control: " + (WebCombo == null ? "" : WebCombo.ID)
				+ Environment.NewLine + "Licence: " + _InUseLicenceInfo;
			base.OnLoad(e);
		}
	}
}
