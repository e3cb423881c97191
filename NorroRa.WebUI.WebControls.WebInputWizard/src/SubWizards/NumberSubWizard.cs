using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;

namespace NorroRa.WebUI.WebControls.WebInputWizard.SubWizards
{
	/// <summary>
	/// Wizard page for a number input: a number shown in a format once typed (the negative pattern
	/// and whether digits are grouped), or a dynamic number formatted while it is typed (a number
	/// format string such as c or n2); and the culture.
	/// </summary>
	public class NumberSubWizard : UserControl, IWebInputSubWizard
	{
		/// <summary>
		/// This must equal the number of culture items in the resources. They are named
		/// "nCmbCultureInfo.Items", then "nCmbCultureInfo.Items1" up to "nCmbCultureInfo.Items135".
		/// </summary>
		private const int CultureItemCount = 136;
		/// <summary>The negative patterns, in the order of .NET's NumberNegativePattern 0 to 4.</summary>
		private static readonly string[] NegativePatterns = { "(n)", "-n", "- n", "n-", "n -" };

		/// <summary>Never null: the non-dynamic format is a negative pattern, with g for n when digits aren't grouped.</summary>
		internal string format = "-n";
		/// <summary>
		/// This is the text of the chosen culture item.
		/// </summary>
		internal string cultureFullName;
		internal bool isDynamic;
		internal bool isGroupSeparatorLess;

		private NGroupBox nGroupBoxMode;
		private NRadioButton nRdoNumber;
		private NRadioButton nRdoDynamicNumber;
		private NGroupBox nGroupBoxPattern;
		private NCheckBox nChkGroupSeparator;
		private NTextBox nTxtDynamicFormat;
		private NComboBox nCmbCultureInfo;

		public NumberSubWizard()
		{
			InitializeComponent();
		}

		public void RefreshDisplay()
		{
			if (isDynamic)
			{
				nRdoDynamicNumber.Checked = true;
				nTxtDynamicFormat.Text = format;
			}
			else
			{
				nRdoNumber.Checked = true;
				// Turning g back into n finds ungrouped formats: "g-" gives "n-", index 3. An
				// unknown format falls back to index 1, "-n".
				string pattern = format == null ? "-n" : format.Replace("g", "n");
				int index = Array.IndexOf(NegativePatterns, pattern);
				((NRadioButton)nGroupBoxPattern.Controls["nRdoPattern" + (index < 0 ? 1 : index)]).Checked = true;
				nChkGroupSeparator.Checked = !isGroupSeparatorLess;
			}
			CommonSubWizardMethods.RefreshCultureInfo(nCmbCultureInfo, cultureFullName);
			// Setting Checked to its current value raises no event, so the enabled state is synced
			// by hand.
			UpdateEnabled(null, EventArgs.Empty);
		}

		public void UpdateValues()
		{
			isDynamic = nRdoDynamicNumber.Checked;
			if (isDynamic)
			{
				format = nTxtDynamicFormat.Text;
			}
			else
			{
				string name = CommonSubWizardMethods.GetCheckedRadioButtonName(nGroupBoxPattern.Controls);
				// The index is the button's name suffix, so "nRdoPattern3" gives "n-". With
				// nothing checked, the format is "-n".
				format = name == null ? "-n" : NegativePatterns[int.Parse(name.Substring("nRdoPattern".Length))];
				isGroupSeparatorLess = !nChkGroupSeparator.Checked;
				if (isGroupSeparatorLess)
				{
					// Every n becomes g, so "(n)" gives "(g)" and "- n" gives "- g".
					format = format.Replace("n", "g");
				}
			}
			cultureFullName = nCmbCultureInfo.Items[nCmbCultureInfo.SelectedIndex].Text;
		}

		/// <summary>A dynamic number needs its format string.</summary>
		public bool IsValid()
		{
			// Only dynamic mode needs text here. Blank spaces still pass.
			if (nRdoDynamicNumber.Checked && string.IsNullOrEmpty(nTxtDynamicFormat.Text))
			{
				MessageBox.Show("Dynamic number format cannot be empty", "Warning", MessageBoxButtons.OK);
				nTxtDynamicFormat.Focus();
				return false;
			}
			return true;
		}

		private void UpdateEnabled(object sender, EventArgs e)
		{
			// Only nRdoNumber is hooked. That is enough, because both buttons share a group box
			// and toggle together.
			nGroupBoxPattern.Enabled = nChkGroupSeparator.Enabled = nRdoNumber.Checked;
			nTxtDynamicFormat.Enabled = nRdoDynamicNumber.Checked;
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(NumberSubWizard));
			SuspendLayout();
			CommonSubWizardMethods.AddPageHeader(this, "Number", "Configure number input format");
			nGroupBoxMode = new NGroupBox();
			nGroupBoxMode.Location = new Point(37, 55);
			nGroupBoxMode.Palette.Scheme = CommonSubWizardMethods.WizardColorScheme;
			nGroupBoxMode.Size = new Size(694, 70);
			nGroupBoxMode.Text = "Number kind";
			nRdoNumber = CommonSubWizardMethods.NewRadioButton("nRdoNumber", "Number (formatted when the input loses the focus)", 15, 20);
			nRdoDynamicNumber = CommonSubWizardMethods.NewRadioButton("nRdoDynamicNumber", "Dynamic number (formatted while it is typed)", 15, 43);
			nRdoNumber.CheckedChanged += new EventHandler(UpdateEnabled);
			nGroupBoxMode.Controls.Add(nRdoNumber);
			nGroupBoxMode.Controls.Add(nRdoDynamicNumber);
			Controls.Add(nGroupBoxMode);

			nGroupBoxPattern = new NGroupBox();
			nGroupBoxPattern.Location = new Point(37, 135);
			nGroupBoxPattern.Palette.Scheme = CommonSubWizardMethods.WizardColorScheme;
			nGroupBoxPattern.Size = new Size(694, 70);
			nGroupBoxPattern.Text = "Negative number pattern";
			for (int i = 0; i < NegativePatterns.Length; i++)
			{
				string sample = NegativePatterns[i].Replace("n", "1,234.56");
				nGroupBoxPattern.Controls.Add(CommonSubWizardMethods.NewRadioButton("nRdoPattern" + i, sample, 15 + i * 130, 25));
			}
			Controls.Add(nGroupBoxPattern);

			nChkGroupSeparator = new NCheckBox();
			nChkGroupSeparator.AutoSize = true;
			nChkGroupSeparator.Name = "nChkGroupSeparator";
			nChkGroupSeparator.Palette.Scheme = CommonSubWizardMethods.WizardColorScheme;
			nChkGroupSeparator.Text = "Group digits (1,234 instead of 1234)";
			nTxtDynamicFormat = CommonSubWizardMethods.NewTextBox("nTxtDynamicFormat", false);
			nCmbCultureInfo = new NComboBox();
			nCmbCultureInfo.Name = "nCmbCultureInfo";
			nCmbCultureInfo.Palette.Scheme = CommonSubWizardMethods.WizardColorScheme;
			object[] cultureItems = new object[CultureItemCount];
			for (int i = 0; i < cultureItems.Length; i++)
			{
				cultureItems[i] = resources.GetObject(i == 0 ? "nCmbCultureInfo.Items" : "nCmbCultureInfo.Items" + i);
			}
			nCmbCultureInfo.Items.AddRange(cultureItems);
			CommonSubWizardMethods.AddOption(this, "Digit grouping :", nChkGroupSeparator, 37, 215);
			CommonSubWizardMethods.AddOption(this, "Dynamic number format :", nTxtDynamicFormat, 37, 242);
			CommonSubWizardMethods.AddOption(this, "Culture info :", nCmbCultureInfo, 37, 269);
			CommonSubWizardMethods.AddHints(this, "A dynamic number format is a .NET number format string: c = currency, n = number with group separators, n2 = two decimals, p = percent. The culture gives the separators and the currency symbol.", 310);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Name = "NumberSubWizard";
			Size = new Size(745, 668);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
