using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// The notice EnsureLicense shows at design time while the grid runs on a trial licence: it
	/// states the trial period that TrialLicense computes and records an expired trial on the grid.
	/// </summary>
	internal class LicenseDialog : Form
	{
		internal WebGrid.LicenseStat LicenseStatus = WebGrid.LicenseStat.NoLicense;
		internal WebGrid ParentGrid = null;
		private Label messageLabel = new Label();
		private Button okButton = new Button();

		public LicenseDialog()
		{
			messageLabel.Location = new Point(12, 12);
			messageLabel.Size = new Size(336, 48);
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(272, 68);
			okButton.Size = new Size(76, 24);
			okButton.Text = "OK";
			Controls.Add(messageLabel);
			Controls.Add(okButton);
			AcceptButton = okButton;
			ClientSize = new Size(360, 104);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "License";
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (LicenseStatus != WebGrid.LicenseStat.Trial)
			{
				messageLabel.Text = "No License Key found.";
				return;
			}
			TrialLicense trialLicense = new TrialLicense(ParentGrid);
			trialLicense.GetTrialInfo();
			ParentGrid.trialExpired = trialLicense.IsExpired;
			if (trialLicense.IsExpired)
				messageLabel.Text = "Trial period has expired.";
			else
				messageLabel.Text = "This trial product will expire in " + trialLicense.Duration.Days + " day(s).";
		}
	}
}
