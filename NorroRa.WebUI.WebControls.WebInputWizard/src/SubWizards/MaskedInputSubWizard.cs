/*
 * A wizard page for picking an input mask, offered as a preset or typed by hand. The hosting
 * wizard sets maskExpression and calls RefreshDisplay, which checks the matching preset radio
 * button or fills the custom text box. Going back, UpdateValues turns the checked button into a
 * mask string, and IsValid refuses an empty custom mask. The preset strings appear in both
 * switches and must stay in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;


namespace NorroRa.WebUI.WebControls.WebInputWizard.SubWizards
{
	/// <summary>
	/// Wizard page for choosing an input mask; maskExpression is the value exchanged with the
	/// wizard, loaded by RefreshDisplay and written back by UpdateValues.
	/// </summary>
	public class MaskedInputSubWizard : UserControl, IWebInputSubWizard
	{
		/// <summary>
		/// Every themed control in InitializeComponent uses this one palette scheme, so changing it
		/// restyles the whole page.
		/// </summary>
		private const ColorScheme WizardColorScheme = (ColorScheme)27;

		internal string maskExpression;

		private IContainer components;
		private Label label8;
		private Label label7;
		private Label label6;
		private Label label5;
		private Label label4;
		private Label label1;
		private NRadioButton nRdoCustomFormat;
		private NRadioButton nRdoVATNumber;
		private NRadioButton nRdoExtension;
		private NRadioButton nRdoZipCode;
		private NRadioButton nRdoSocialSecurityNumber;
		private NRadioButton nRdoPhoneNumber;
		private Label label2;
		private NTextBox nTxtMaskExpression;
		private ToolTip tTipMaskExpression;
		private NGroupBox nGroupBox1;
		private Label label3;
		private Label label17;
		private Label label18;
		private Label label19;

		public MaskedInputSubWizard()
		{
			InitializeComponent();
		}

		#region IWebInputSubWizard Members

		public void RefreshDisplay()
		{
			// These preset strings must match UpdateValues exactly; any other value, including
			// null, selects the custom option.
			switch (maskExpression)
			{
				case "(999) 000-0000":
					nRdoPhoneNumber.Checked = true;
					break;
				case "000-00-0000":
					nRdoSocialSecurityNumber.Checked = true;
					break;
				case "00000-9999":
					nRdoZipCode.Checked = true;
					break;
                case "99999":
					nRdoExtension.Checked = true;
					break;
                case "IE 9X99999A":
					nRdoVATNumber.Checked = true;
					break;
				default:
					// A custom mask is shown in the custom text box.
					nRdoCustomFormat.Checked = true;
					// Presets leave the text box unchanged, so text typed earlier stays there when
					// a preset is loaded.
					nTxtMaskExpression.Text = maskExpression;
					break;
			}
			
		}

		public void UpdateValues()
		{
			// Radio buttons are identified by control name, so renaming one in the designer sends
			// it to the default branch.
			string checkedRdoName = CommonSubWizardMethods.GetCheckedRadioButtonName(this.Controls);

			// Round trip: with the phone button checked, "(999) 000-0000" is stored, and
			// RefreshDisplay maps it back to the same button.
			switch (checkedRdoName)
			{
				case "nRdoPhoneNumber"	:
					maskExpression = "(999) 000-0000";
					break;
				case "nRdoSocialSecurityNumber":
					maskExpression = "000-00-0000";
					break;
				case "nRdoZipCode":
					maskExpression = "00000-9999";
					break;
				case "nRdoExtension":
					maskExpression = "99999";
					break;
				case "nRdoVATNumber":
					maskExpression = "IE 9X99999A";
					break;
				default:
					// Any unmatched name, including none checked, takes the text box value as the
					// mask.
					maskExpression = nTxtMaskExpression.Text;
					break;
			}
		}

		/// <summary>
		/// Only the custom option can fail; presets always pass. On failure the user is warned and
		/// focus moves to the text box.
		/// </summary>
		public bool IsValid()
		{
			if (nRdoCustomFormat.Checked)
				if (String.IsNullOrEmpty(nTxtMaskExpression.Text))
				{
					MessageBox.Show("Custom mask expression cannot be empty","Warning",MessageBoxButtons.OK);
					nTxtMaskExpression.Focus();
					return false;
				}
			return true;
		}

		#endregion

		private void MaskedInputSubWizard_Load(object sender, EventArgs e)
		{
			// The tooltip is attached when the control loads, not in InitializeComponent, so the
			// designer code does not hold its text.
			tTipMaskExpression.SetToolTip(nTxtMaskExpression,"An expression that evaluates to a sequence of contiguous characters.");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				// The tooltip was created on this container, so it is released here as well.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// The radio buttons are added straight to this.Controls, not to nGroupBox1, which
		/// UpdateValues relies on when it searches Controls. label4 to label8 show a sample value
		/// at the same height as each preset button, for example "98052-6399" beside Zip code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MaskedInputSubWizard));
			this.label8 = new Label();
			this.label7 = new Label();
			this.label6 = new Label();
			this.label5 = new Label();
			this.label4 = new Label();
			this.nTxtMaskExpression = new NTextBox();
			this.label1 = new Label();
			this.nRdoCustomFormat = new NRadioButton();
			this.nRdoVATNumber = new NRadioButton();
			this.nRdoExtension = new NRadioButton();
			this.nRdoZipCode = new NRadioButton();
			this.nRdoSocialSecurityNumber = new NRadioButton();
			this.nRdoPhoneNumber = new NRadioButton();
			this.label2 = new Label();
			this.tTipMaskExpression = new ToolTip(this.components);
			this.nGroupBox1 = new NGroupBox();
			this.label3 = new Label();
			this.label17 = new Label();
			this.label18 = new Label();
			this.label19 = new Label();
			this.nGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = Color.Transparent;
			this.label8.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label8.ForeColor = Color.Black;
			this.label8.Location = new Point(244, 178);
			this.label8.Name = "label8";
			this.label8.Size = new Size(68, 13);
			this.label8.TabIndex = 54;
			this.label8.Text = "IE 1234567A";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = Color.Transparent;
			this.label7.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label7.ForeColor = Color.Black;
			this.label7.Location = new Point(244, 154);
			this.label7.Name = "label7";
			this.label7.Size = new Size(37, 13);
			this.label7.TabIndex = 53;
			this.label7.Text = "63215";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = Color.Transparent;
			this.label6.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label6.ForeColor = Color.Black;
			this.label6.Location = new Point(244, 130);
			this.label6.Name = "label6";
			this.label6.Size = new Size(65, 13);
			this.label6.TabIndex = 52;
			this.label6.Text = "98052-6399";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = Color.Transparent;
			this.label5.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label5.ForeColor = Color.Black;
			this.label5.Location = new Point(244, 106);
			this.label5.Name = "label5";
			this.label5.Size = new Size(80, 13);
			this.label5.TabIndex = 51;
			this.label5.Text = "(206) 555-1212";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = Color.Transparent;
			this.label4.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label4.ForeColor = Color.Black;
			this.label4.Location = new Point(244, 82);
			this.label4.Name = "label4";
			this.label4.Size = new Size(80, 13);
			this.label4.TabIndex = 50;
			this.label4.Text = "(206) 555-1212";
			// 
			// nTxtMaskExpression
			// 
			this.nTxtMaskExpression.ErrorMessage = null;
			this.nTxtMaskExpression.Location = new Point(160, 225);
			this.nTxtMaskExpression.Name = "nTxtMaskExpression";
			this.nTxtMaskExpression.Palette.Scheme = WizardColorScheme;
			this.nTxtMaskExpression.Size = new Size(212, 18);
			this.nTxtMaskExpression.TabIndex = 47;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = Color.Black;
			this.label1.Location = new Point(64, 225);
			this.label1.Name = "label1";
			this.label1.Size = new Size(93, 13);
			this.label1.TabIndex = 45;
			this.label1.Text = "Mask Expression :";
			// 
			// nRdoCustomFormat
			// 
			this.nRdoCustomFormat.AutoSize = true;
			this.nRdoCustomFormat.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.nRdoCustomFormat.Location = new Point(30, 201);
			this.nRdoCustomFormat.Name = "nRdoCustomFormat";
			this.nRdoCustomFormat.Palette.Scheme = WizardColorScheme;
			this.nRdoCustomFormat.Size = new Size(122, 17);
			this.nRdoCustomFormat.TabIndex = 44;
			this.nRdoCustomFormat.Text = "Custom Expression";
			// 
			// nRdoVATNumber
			// 
			this.nRdoVATNumber.AutoSize = true;
			this.nRdoVATNumber.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.nRdoVATNumber.Location = new Point(30, 178);
			this.nRdoVATNumber.Name = "nRdoVATNumber";
			this.nRdoVATNumber.Palette.Scheme = WizardColorScheme;
			this.nRdoVATNumber.Size = new Size(87, 17);
			this.nRdoVATNumber.TabIndex = 37;
			this.nRdoVATNumber.Text = "VAT number";
			// 
			// nRdoExtension
			// 
			this.nRdoExtension.AutoSize = true;
			this.nRdoExtension.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.nRdoExtension.Location = new Point(30, 154);
			this.nRdoExtension.Name = "nRdoExtension";
			this.nRdoExtension.Palette.Scheme = WizardColorScheme;
			this.nRdoExtension.Size = new Size(75, 17);
			this.nRdoExtension.TabIndex = 36;
			this.nRdoExtension.Text = "Extension";
			// 
			// nRdoZipCode
			// 
			this.nRdoZipCode.AutoSize = true;
			this.nRdoZipCode.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.nRdoZipCode.Location = new Point(30, 130);
			this.nRdoZipCode.Name = "nRdoZipCode";
			this.nRdoZipCode.Palette.Scheme = WizardColorScheme;
			this.nRdoZipCode.Size = new Size(69, 17);
			this.nRdoZipCode.TabIndex = 35;
			this.nRdoZipCode.Text = "Zip code";
			// 
			// nRdoSocialSecurityNumber
			// 
			this.nRdoSocialSecurityNumber.AutoSize = true;
			this.nRdoSocialSecurityNumber.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.nRdoSocialSecurityNumber.Location = new Point(30, 106);
			this.nRdoSocialSecurityNumber.Name = "nRdoSocialSecurityNumber";
			this.nRdoSocialSecurityNumber.Palette.Scheme = WizardColorScheme;
			this.nRdoSocialSecurityNumber.Size = new Size(140, 17);
			this.nRdoSocialSecurityNumber.TabIndex = 34;
			this.nRdoSocialSecurityNumber.Text = "Social security number";
			// 
			// nRdoPhoneNumber
			// 
			this.nRdoPhoneNumber.AutoSize = true;
			this.nRdoPhoneNumber.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.nRdoPhoneNumber.Location = new Point(30, 82);
			this.nRdoPhoneNumber.Name = "nRdoPhoneNumber";
			this.nRdoPhoneNumber.Palette.Scheme = WizardColorScheme;
			this.nRdoPhoneNumber.Size = new Size(101, 17);
			this.nRdoPhoneNumber.TabIndex = 33;
			this.nRdoPhoneNumber.Text = "Phone number";
			// 
			// label2
			// 
			this.label2.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = Color.Black;
			this.label2.Location = new Point(27, 63);
			this.label2.Name = "label2";
			this.label2.Size = new Size(730, 15);
			this.label2.TabIndex = 32;
			this.label2.Text = "Which masked input do you want?";
			// 
			// nGroupBox1
			// 
			this.nGroupBox1.Controls.Add(this.label3);
			this.nGroupBox1.ImageIndex = 0;
			this.nGroupBox1.Location = new Point(30, 263);
			this.nGroupBox1.Name = "nGroupBox1";
			this.nGroupBox1.Palette.Scheme = WizardColorScheme;
			this.nGroupBox1.Size = new Size(694, 122);
			this.nGroupBox1.TabIndex = 49;
			this.nGroupBox1.TabStop = false;
			this.nGroupBox1.Text = "Hints";
			// 
			// label3
			// 
			this.label3.Dock = DockStyle.Fill;
			this.label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = Color.Black;
			this.label3.Location = new Point(3, 16);
			this.label3.Name = "label3";
			this.label3.Size = new Size(688, 103);
			this.label3.TabIndex = 0;
			this.label3.Text = resources.GetString("label3.Text");
			// 
			// label17
			// 
			this.label17.BackColor = Color.Black;
			this.label17.Location = new Point(36, 43);
			this.label17.Name = "label17";
			this.label17.Size = new Size(697, 1);
			this.label17.TabIndex = 69;
			// 
			// label18
			// 
			this.label18.Font = new Font("Segoe UI", 9.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label18.ForeColor = Color.Black;
			this.label18.Location = new Point(33, 23);
			this.label18.Name = "label18";
			this.label18.Size = new Size(694, 20);
			this.label18.TabIndex = 68;
			this.label18.Text = "Configure masked input format";
			// 
			// label19
			// 
			this.label19.Font = new Font("Segoe UI", 12.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label19.Location = new Point(33, 0);
			this.label19.Name = "label19";
			this.label19.Size = new Size(694, 30);
			this.label19.TabIndex = 67;
			this.label19.Text = "Masked Input";
			// 
			// MaskedInputSubWizard
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.label17);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.nGroupBox1);
			this.Controls.Add(this.nTxtMaskExpression);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nRdoCustomFormat);
			this.Controls.Add(this.nRdoVATNumber);
			this.Controls.Add(this.nRdoExtension);
			this.Controls.Add(this.nRdoZipCode);
			this.Controls.Add(this.nRdoSocialSecurityNumber);
			this.Controls.Add(this.nRdoPhoneNumber);
			this.Controls.Add(this.label2);
			this.Name = "MaskedInputSubWizard";
			this.Size = new Size(745, 400);
			this.Load += new EventHandler(this.MaskedInputSubWizard_Load);
			this.nGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
