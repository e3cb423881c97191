using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;

namespace NorroRa.WebUI.WebControls.WebInputWizard.SubWizards
{
	/// <summary>
	/// Wizard page for the validation, highlight, spinning and drop-down year options of a masked
	/// date-time input.
	/// </summary>
	public class MaskedDatetimeInputAdvSettingSubWizard : DateTimeFreeInputAdvSettingSubWizard
	{
		internal bool isValueSpinnable;
		internal bool skipNavigateHoliday;
		internal int minDropDownYear;
		internal int maxDropDownYear;

		private RadioButtonGroupUserControl rbgIsValueSpinnable;
		private RadioButtonGroupUserControl rbgSkipNavigateHoliday;
		private NTextBox nTxtMinDropDownYear;
		private NTextBox nTxtMaxDropDownYear;

		/// <summary>
		/// The base constructor has already laid out its rows. These four go below them at 225,
		/// 252, 279 and 306.
		/// </summary>
		public MaskedDatetimeInputAdvSettingSubWizard() : base("Advance Setting", "Configure masked datetime validation and highlight")
		{
			rbgIsValueSpinnable = new RadioButtonGroupUserControl("Up and down keys change the highlighted part.", null);
			rbgSkipNavigateHoliday = new RadioButtonGroupUserControl("Spinning skips holidays.", null);
			nTxtMinDropDownYear = CommonSubWizardMethods.NewTextBox("nTxtMinDropDownYear", true);
			nTxtMaxDropDownYear = CommonSubWizardMethods.NewTextBox("nTxtMaxDropDownYear", true);
			CommonSubWizardMethods.AddOption(this, "Value spinnable :", rbgIsValueSpinnable, 37, NextOptionTop);
			CommonSubWizardMethods.AddOption(this, "Skip navigate holiday :", rbgSkipNavigateHoliday, 37, NextOptionTop + 27);
			CommonSubWizardMethods.AddOption(this, "Min drop down year :", nTxtMinDropDownYear, 37, NextOptionTop + 54);
			CommonSubWizardMethods.AddOption(this, "Max drop down year :", nTxtMaxDropDownYear, 37, NextOptionTop + 81);
		}

		public override void RefreshDisplay()
		{
			// The base goes first so the shared validation and highlight fields show as well.
			base.RefreshDisplay();
			rbgIsValueSpinnable.Value = isValueSpinnable;
			rbgSkipNavigateHoliday.Value = skipNavigateHoliday;
			nTxtMinDropDownYear.Text = minDropDownYear.ToString();
			nTxtMaxDropDownYear.Text = maxDropDownYear.ToString();
		}

		public override void UpdateValues()
		{
			base.UpdateValues();
			isValueSpinnable = rbgIsValueSpinnable.Value;
			skipNavigateHoliday = rbgSkipNavigateHoliday.Value;
			// A failed parse leaves 0. IsValid is what makes sure both boxes hold numbers.
			int.TryParse(nTxtMinDropDownYear.Text, out minDropDownYear);
			int.TryParse(nTxtMaxDropDownYear.Text, out maxDropDownYear);
		}

		/// <summary>Both years must be whole numbers, the first not after the second.</summary>
		public override bool IsValid()
		{
			int min, max;
			// The OR stops at the first failure, so max is read only when min parses.
			if (!CommonSubWizardMethods.TryReadInt(nTxtMinDropDownYear, "Min drop down year", out min)
				|| !CommonSubWizardMethods.TryReadInt(nTxtMaxDropDownYear, "Max drop down year", out max))
				return false;
			// Equal years pass and give a one-year range.
			if (min > max)
			{
				MessageBox.Show("Min drop down year cannot be after max drop down year", "Warning", MessageBoxButtons.OK);
				return false;
			}
			return true;
		}
	}
}
