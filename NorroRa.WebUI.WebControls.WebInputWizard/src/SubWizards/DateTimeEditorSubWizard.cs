using System.Drawing;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;

namespace NorroRa.WebUI.WebControls.WebInputWizard.SubWizards
{
	/// <summary>Wizard page for the calendar that pops up to pick a date.</summary>
	public class DateTimeEditorSubWizard : UserControl, IWebInputSubWizard
	{
		/// <summary>
		/// These fields hold the page state between RefreshDisplay and UpdateValues. They travel to
		/// and from the controls unchanged.
		/// </summary>
		internal bool isEnabledDateTimeEditor;
		internal bool showHeader;
		internal bool showHeaderDay;
		internal bool showOtherMonthDay;
		internal bool showFooter;
		internal bool skipNavigateHoliday;
		internal bool isCollaborateWithHighLight;
		/// <summary>
		/// The key fields are free text, such as F4 or Ctrl+Space. No key name is checked on this
		/// page.
		/// </summary>
		internal string accessKey;
		internal string enterValueKey;
		internal string switchKey;
		internal string footerTodayText;

		private RadioButtonGroupUserControl rbgIsEnabled;
		private RadioButtonGroupUserControl rbgShowHeader;
		private RadioButtonGroupUserControl rbgShowHeaderDay;
		private RadioButtonGroupUserControl rbgShowOtherMonthDay;
		private RadioButtonGroupUserControl rbgShowFooter;
		private RadioButtonGroupUserControl rbgSkipNavigateHoliday;
		private RadioButtonGroupUserControl rbgIsCollaborateWithHighLight;
		private NTextBox nTxtAccessKey;
		private NTextBox nTxtEnterValueKey;
		private NTextBox nTxtSwitchKey;
		private NTextBox nTxtFooterTodayText;

		public DateTimeEditorSubWizard()
		{
			InitializeComponent();
		}

		public void RefreshDisplay()
		{
			rbgIsEnabled.Value = isEnabledDateTimeEditor;
			rbgShowHeader.Value = showHeader;
			rbgShowHeaderDay.Value = showHeaderDay;
			rbgShowOtherMonthDay.Value = showOtherMonthDay;
			rbgShowFooter.Value = showFooter;
			rbgSkipNavigateHoliday.Value = skipNavigateHoliday;
			rbgIsCollaborateWithHighLight.Value = isCollaborateWithHighLight;
			nTxtAccessKey.Text = accessKey;
			nTxtEnterValueKey.Text = enterValueKey;
			nTxtSwitchKey.Text = switchKey;
			nTxtFooterTodayText.Text = footerTodayText;
		}

		public void UpdateValues()
		{
			isEnabledDateTimeEditor = rbgIsEnabled.Value;
			showHeader = rbgShowHeader.Value;
			showHeaderDay = rbgShowHeaderDay.Value;
			showOtherMonthDay = rbgShowOtherMonthDay.Value;
			showFooter = rbgShowFooter.Value;
			skipNavigateHoliday = rbgSkipNavigateHoliday.Value;
			isCollaborateWithHighLight = rbgIsCollaborateWithHighLight.Value;
			accessKey = nTxtAccessKey.Text;
			enterValueKey = nTxtEnterValueKey.Text;
			switchKey = nTxtSwitchKey.Text;
			footerTodayText = nTxtFooterTodayText.Text;
		}

		public bool IsValid()
		{
			// Every option is a flag or free text, so any entry, empty included, passes.
			return true;
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			rbgIsEnabled = new RadioButtonGroupUserControl("A calendar pops up to pick the date.", "No calendar.");
			rbgShowHeader = new RadioButtonGroupUserControl("Show the month and year header.", null);
			rbgShowHeaderDay = new RadioButtonGroupUserControl("Show the day names.", null);
			rbgShowOtherMonthDay = new RadioButtonGroupUserControl("Show the days of the months around.", null);
			rbgShowFooter = new RadioButtonGroupUserControl("Show the footer with the today link.", null);
			rbgSkipNavigateHoliday = new RadioButtonGroupUserControl("Keyboard navigation skips holidays.", null);
			rbgIsCollaborateWithHighLight = new RadioButtonGroupUserControl("The calendar follows the highlighted part.", null);
			nTxtAccessKey = CommonSubWizardMethods.NewTextBox("nTxtAccessKey", false);
			nTxtEnterValueKey = CommonSubWizardMethods.NewTextBox("nTxtEnterValueKey", false);
			nTxtSwitchKey = CommonSubWizardMethods.NewTextBox("nTxtSwitchKey", false);
			nTxtFooterTodayText = CommonSubWizardMethods.NewTextBox("nTxtFooterTodayText", false);
			CommonSubWizardMethods.AddPageHeader(this, "Editor", "Configure the date time editor");
			CommonSubWizardMethods.AddOption(this, "Enabled :", rbgIsEnabled, 37, 63);
			CommonSubWizardMethods.AddOption(this, "Show header :", rbgShowHeader, 37, 90);
			CommonSubWizardMethods.AddOption(this, "Show header day :", rbgShowHeaderDay, 37, 117);
			CommonSubWizardMethods.AddOption(this, "Show other month day :", rbgShowOtherMonthDay, 37, 144);
			CommonSubWizardMethods.AddOption(this, "Show footer :", rbgShowFooter, 37, 171);
			CommonSubWizardMethods.AddOption(this, "Skip navigate holiday :", rbgSkipNavigateHoliday, 37, 198);
			CommonSubWizardMethods.AddOption(this, "Collaborate with highlight :", rbgIsCollaborateWithHighLight, 37, 225);
			CommonSubWizardMethods.AddOption(this, "Access key :", nTxtAccessKey, 37, 252);
			CommonSubWizardMethods.AddOption(this, "Enter value key :", nTxtEnterValueKey, 37, 279);
			CommonSubWizardMethods.AddOption(this, "Switch key :", nTxtSwitchKey, 37, 306);
			CommonSubWizardMethods.AddOption(this, "Footer today text :", nTxtFooterTodayText, 37, 333);
			CommonSubWizardMethods.AddHints(this, "Keys are key names such as F4 or Ctrl+Space: the access key opens the calendar, the enter value key takes the picked date, the switch key moves between month and year.", 375);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Name = "DateTimeEditorSubWizard";
			Size = new Size(745, 668);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
