using System.Drawing;
using System.Windows.Forms;

	internal partial class LicenseInfoForm {
		private void InitializeComponent() {
			this.headerPanel = new Panel();
			this.logoPictureBox = new PictureBox();
			this.productNameLabel = new Label();
			this.versionLabel = new Label();
			this.descriptionLabel = new Label();
			this.userLabel = new Label();
			this.organizationLabel = new Label();
			this.licenseStatusLabel = new Label();
			this.websiteLinkLabel = new LinkLabel();
			this.okButton = new Button();
			this.purchaseButton = new Button();
			this.headerPanel.SuspendLayout();
			this.SuspendLayout();
			// headerPanel: the product logo (no image shipped) and name
			this.headerPanel.BackColor = Color.White;
			this.headerPanel.Controls.Add(this.productNameLabel);
			this.headerPanel.Controls.Add(this.versionLabel);
			this.headerPanel.Controls.Add(this.logoPictureBox);
			this.headerPanel.Dock = DockStyle.Top;
			this.headerPanel.Size = new Size(400, 64);
			this.logoPictureBox.Location = new Point(8, 8);
			this.logoPictureBox.Size = new Size(48, 48);
			this.logoPictureBox.Click += new System.EventHandler(this.logoPictureBox_Click);
			this.productNameLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
			this.productNameLabel.Location = new Point(64, 12);
			this.productNameLabel.Size = new Size(328, 20);
			this.versionLabel.Location = new Point(64, 36);
			this.versionLabel.Size = new Size(328, 20);
			// license details
			this.descriptionLabel.Location = new Point(12, 76);
			this.descriptionLabel.Size = new Size(376, 20);
			this.descriptionLabel.Text = "This product is licensed to:";
			this.descriptionLabel.Click += new System.EventHandler(this.descriptionLabel_Click);
			this.userLabel.Location = new Point(24, 100);
			this.userLabel.Size = new Size(364, 20);
			this.organizationLabel.Location = new Point(24, 122);
			this.organizationLabel.Size = new Size(364, 20);
			this.licenseStatusLabel.Location = new Point(24, 144);
			this.licenseStatusLabel.Size = new Size(364, 34);
			this.websiteLinkLabel.Location = new Point(12, 184);
			this.websiteLinkLabel.Size = new Size(200, 20);
			this.websiteLinkLabel.Text = "Visit the product web site";
			this.websiteLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.websiteLinkLabel_LinkClicked);
			this.purchaseButton.Location = new Point(224, 208);
			this.purchaseButton.Size = new Size(80, 24);
			this.purchaseButton.Text = "&Purchase";
			this.purchaseButton.Visible = false;
			this.purchaseButton.Click += new System.EventHandler(this.purchaseButton_Click);
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(312, 208);
			this.okButton.Size = new Size(76, 24);
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// LicenseInfoForm
			this.AcceptButton = this.okButton;
			this.CancelButton = this.okButton;
			this.ClientSize = new Size(400, 244);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.purchaseButton);
			this.Controls.Add(this.websiteLinkLabel);
			this.Controls.Add(this.licenseStatusLabel);
			this.Controls.Add(this.organizationLabel);
			this.Controls.Add(this.userLabel);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.headerPanel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "About";
			this.Load += new System.EventHandler(this.LicenseInfoForm_Load);
			this.headerPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
