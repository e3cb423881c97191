/*
 * Windows Forms about box that shows the grid's product name, version and license status. The
 * creator must set grid and licenseType before the form loads, because the Load handler reads
 * grid.ProductInformation directly. A full license reads user, organization and status texts from
 * the local machine registry. A trial builds a TrialLicense, reports the days left and copies the
 * expiry state back onto the grid. Both the link and the purchase button hand a web address to the
 * shell.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

	internal partial class LicenseInfoForm : System.Windows.Forms.Form {
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// With the default NoLicense, Load takes the final branch and shows the unlicensed texts.
		/// </summary>
		internal NorroRa.WebUI.WebGrid.WebGrid.LicenseStat licenseType = NorroRa.WebUI.WebGrid.WebGrid.LicenseStat.NoLicense;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label productNameLabel;
		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.LinkLabel websiteLinkLabel;
		private System.Windows.Forms.PictureBox logoPictureBox;
		private System.Windows.Forms.Label userLabel;
		private System.Windows.Forms.Label organizationLabel;
		private System.Windows.Forms.Label licenseStatusLabel;
		private System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.Button purchaseButton;
		private TrialLicense trialLicense = null;
		internal NorroRa.WebUI.WebGrid.WebGrid grid = null;

		public LicenseInfoForm() {
			InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void descriptionLabel_Click(object sender, System.EventArgs e) {
		
		}

		private void logoPictureBox_Click(object sender, System.EventArgs e) {
		
		}
		private void okButton_Click(object sender, System.EventArgs e) {
			Close();
		}

		private void LicenseInfoForm_Load(object sender, System.EventArgs e) {
			// The LinkClicked handler reads this value back from the link.
			websiteLinkLabel.Links[0].LinkData = "http://www.dalvono.example";
			productNameLabel.Text = grid.ProductInformation.GetProductName() + " " + grid.ProductInformation.LicenseFile;
			versionLabel.Text = "Version " + grid.ProductInformation.ProductKey + " Build " + grid.ProductInformation.ProductVersion;
			// A "Beta" key adds a suffix here and also changes the trial branch below.
			if ( grid.ProductInformation.LicenseKey == "Beta" ) versionLabel.Text += " (Beta)";
			if ( licenseType == NorroRa.WebUI.WebGrid.WebGrid.LicenseStat.Full ) {
				RegistryKey vendorKey = Registry.LocalMachine.OpenSubKey( "Software\\Intersoft Solutions" );
				// When the vendor key is absent, all three labels keep their designer texts.
				if ( vendorKey != null ) {
					try {
						RegistryKey productKey = vendorKey.OpenSubKey( grid.ProductInformation.GetProductRegistryPath() );
						// If the product subkey is missing, productKey is null, so this call
						// throws and the catch fills the labels instead.
						userLabel.Text = productKey.GetValue( "User" ) as string;
						organizationLabel.Text = productKey.GetValue( "Organization" ) as string;
						licenseStatusLabel.Text = productKey.GetValue( "SID" ) as string;
					} catch {
						// Any failure while reading the subkey or its values replaces all three
						// labels at once.
						userLabel.Text = string.Intern( StringCodec.TextDecoder.Decode("", 1499180940) );
						organizationLabel.Text = string.Intern( StringCodec.TextDecoder.Decode("", 1411402049) );
						licenseStatusLabel.Text = string.Intern( StringCodec.TextDecoder.Decode("", 217683633) );
					}
				}
			} else if ( licenseType == NorroRa.WebUI.WebGrid.WebGrid.LicenseStat.Trial ) {
				if ( grid.ProductInformation.LicenseKey == "Beta" ) {
					userLabel.Text = "Beta User.";
					organizationLabel.Text = "Beta Version.";
					licenseStatusLabel.Text = "This beta version will be valid for 30 day(s).";
				} else {
					// GetTrialInfo is called before IsExpired and Duration are read.
					trialLicense = new TrialLicense( grid );
					trialLicense.GetTrialInfo();
					userLabel.Text = "Trial User.";
					organizationLabel.Text = "Trial Version.";
					// Writes the result back so the grid holds the same expiry state the form
					// shows.
					grid.trialExpired = trialLicense.IsExpired;
					// The purchase button is shown only for an expired trial, and Days drops any
					// partial day from the remaining duration.
					if ( trialLicense.IsExpired ) { licenseStatusLabel.Text = "Trial period has expired."; purchaseButton.Visible = true; } else licenseStatusLabel.Text = "This trial product will expire in " + trialLicense.Duration.Days + " day(s).";
				}
			} else {
				userLabel.Text = "Unlicensed User.";
				organizationLabel.Text = "";
				licenseStatusLabel.Text = "No License Key found.";
			}
		}

		private void websiteLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			// Process.Start with a web address opens it through the shell's default handler.
			System.Diagnostics.Process.Start( e.Link.LinkData.ToString() );
		}

		private void purchaseButton_Click(object sender, System.EventArgs e) {
			System.Diagnostics.Process.Start( "http://www.dalvono.example" );
		}
	}
