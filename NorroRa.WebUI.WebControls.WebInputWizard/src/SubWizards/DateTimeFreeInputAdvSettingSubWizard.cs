using System.Drawing;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;

namespace NorroRa.WebUI.WebControls.WebInputWizard.SubWizards
{
	/// <summary>
	/// Wizard page for the validation messages and the highlight options of a formatted input; the
	/// number and masked date-time pages build on it.
	/// </summary>
	public class DateTimeFreeInputAdvSettingSubWizard : UserControl, IWebInputSubWizard
	{
		internal string errorMessage;
		internal string errorText;
		internal bool isValidateOnChange;
		internal bool highLightIsEnabled;
		internal bool highLightAutoTabWhenFilled;
		internal bool highLightIsSelected;

		private NTextBox nTxtErrorMessage;
		private NTextBox nTxtErrorText;
		private RadioButtonGroupUserControl rbgIsValidateOnChange;
		private RadioButtonGroupUserControl rbgHighLightIsEnabled;
		private RadioButtonGroupUserControl rbgHighLightAutoTabWhenFilled;
		private RadioButtonGroupUserControl rbgHighLightIsSelected;

		/// <summary>
		/// This is the default header. Subclasses pass their own through the internal constructor.
		/// </summary>
		public DateTimeFreeInputAdvSettingSubWizard() : this("Advance Setting", "Configure validation and highlight")
		{
		}

		/// <summary>
		/// Lets a subclass keep these six rows and put its own header text on them.
		/// </summary>
		internal DateTimeFreeInputAdvSettingSubWizard(string title, string subtitle)
		{
			InitializeComponent(title, subtitle);
		}

		/// <summary>Top of the next free option row, for the pages that add options.</summary>
		internal int NextOptionTop
		{
			// This is one 27-pixel row below the last base row at 198. Added rows go at 225, 252,
			// and so on, and the hints at 400 leave room for six of them.
			get { return 225; }
		}

		/// <summary>
		/// Virtual so a subclass can add its own fields. Overrides call the base first.
		/// </summary>
		public virtual void RefreshDisplay()
		{
			nTxtErrorMessage.Text = errorMessage;
			nTxtErrorText.Text = errorText;
			rbgIsValidateOnChange.Value = isValidateOnChange;
			rbgHighLightIsEnabled.Value = highLightIsEnabled;
			rbgHighLightAutoTabWhenFilled.Value = highLightAutoTabWhenFilled;
			rbgHighLightIsSelected.Value = highLightIsSelected;
		}

		/// <summary>
		/// Overrides call the base first so the shared fields are read too.
		/// </summary>
		public virtual void UpdateValues()
		{
			errorMessage = nTxtErrorMessage.Text;
			errorText = nTxtErrorText.Text;
			isValidateOnChange = rbgIsValidateOnChange.Value;
			highLightIsEnabled = rbgHighLightIsEnabled.Value;
			highLightAutoTabWhenFilled = rbgHighLightAutoTabWhenFilled.Value;
			highLightIsSelected = rbgHighLightIsSelected.Value;
		}

		public virtual bool IsValid()
		{
			return true;
		}

		private void InitializeComponent(string title, string subtitle)
		{
			SuspendLayout();
			nTxtErrorMessage = CommonSubWizardMethods.NewTextBox("nTxtErrorMessage", false);
			nTxtErrorText = CommonSubWizardMethods.NewTextBox("nTxtErrorText", false);
			rbgIsValidateOnChange = new RadioButtonGroupUserControl("The value is checked as it changes.", "The value is checked when the input loses the focus.");
			rbgHighLightIsEnabled = new RadioButtonGroupUserControl("The part being typed is highlighted.", null);
			rbgHighLightAutoTabWhenFilled = new RadioButtonGroupUserControl("A filled part moves on to the next one.", null);
			rbgHighLightIsSelected = new RadioButtonGroupUserControl("The highlighted part is selected.", null);
			CommonSubWizardMethods.AddPageHeader(this, title, subtitle);
			CommonSubWizardMethods.AddOption(this, "Error message :", nTxtErrorMessage, 37, 63);
			CommonSubWizardMethods.AddOption(this, "Error text :", nTxtErrorText, 37, 90);
			CommonSubWizardMethods.AddOption(this, "Validate on change :", rbgIsValidateOnChange, 37, 117);
			CommonSubWizardMethods.AddOption(this, "Highlight enabled :", rbgHighLightIsEnabled, 37, 144);
			CommonSubWizardMethods.AddOption(this, "Auto tab when filled :", rbgHighLightAutoTabWhenFilled, 37, 171);
			CommonSubWizardMethods.AddOption(this, "Highlight selected :", rbgHighLightIsSelected, 37, 198);
			CommonSubWizardMethods.AddHints(this, "The error message is shown in the error window when the value is invalid; the error text replaces the value in the input.", 400);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Name = GetType().Name;
			Size = new Size(745, 668);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
