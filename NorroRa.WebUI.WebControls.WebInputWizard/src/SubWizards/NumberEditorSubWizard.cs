using System.Drawing;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;

namespace NorroRa.WebUI.WebControls.WebInputWizard.SubWizards
{
	/// <summary>Wizard page for the calculator that pops up to enter a number.</summary>
	public class NumberEditorSubWizard : UserControl, IWebInputSubWizard
	{
		internal bool isEnabledCalculatorEditor;
		internal bool isCollaborateWithHighLight;
		/// <summary>
		/// The key fields are free text and aren't checked, so IsValid always passes.
		/// </summary>
		internal string accessKey;
		internal string enterValueKey;

		private RadioButtonGroupUserControl rbgIsEnabled;
		private RadioButtonGroupUserControl rbgIsCollaborateWithHighLight;
		private NTextBox nTxtAccessKey;
		private NTextBox nTxtEnterValueKey;

		public NumberEditorSubWizard()
		{
			InitializeComponent();
		}

		public void RefreshDisplay()
		{
			// The fields travel to and from the controls unchanged.
			rbgIsEnabled.Value = isEnabledCalculatorEditor;
			rbgIsCollaborateWithHighLight.Value = isCollaborateWithHighLight;
			nTxtAccessKey.Text = accessKey;
			nTxtEnterValueKey.Text = enterValueKey;
		}

		public void UpdateValues()
		{
			isEnabledCalculatorEditor = rbgIsEnabled.Value;
			isCollaborateWithHighLight = rbgIsCollaborateWithHighLight.Value;
			accessKey = nTxtAccessKey.Text;
			enterValueKey = nTxtEnterValueKey.Text;
		}

		public bool IsValid()
		{
			return true;
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			rbgIsEnabled = new RadioButtonGroupUserControl("A calculator pops up to enter the number.", "No calculator.");
			rbgIsCollaborateWithHighLight = new RadioButtonGroupUserControl("The calculator follows the highlighted part.", null);
			nTxtAccessKey = CommonSubWizardMethods.NewTextBox("nTxtAccessKey", false);
			nTxtEnterValueKey = CommonSubWizardMethods.NewTextBox("nTxtEnterValueKey", false);
			CommonSubWizardMethods.AddPageHeader(this, "Editor", "Configure the calculator editor");
			CommonSubWizardMethods.AddOption(this, "Enabled :", rbgIsEnabled, 37, 63);
			CommonSubWizardMethods.AddOption(this, "Collaborate with highlight :", rbgIsCollaborateWithHighLight, 37, 90);
			CommonSubWizardMethods.AddOption(this, "Access key :", nTxtAccessKey, 37, 117);
			CommonSubWizardMethods.AddOption(this, "Enter value key :", nTxtEnterValueKey, 37, 144);
			CommonSubWizardMethods.AddHints(this, "Keys are key names such as F4 or Ctrl+Space: the access key opens the calculator, the enter value key takes its result.", 190);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Name = "NumberEditorSubWizard";
			Size = new Size(745, 668);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
