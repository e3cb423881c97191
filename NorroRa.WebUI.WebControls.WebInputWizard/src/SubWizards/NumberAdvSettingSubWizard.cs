namespace NorroRa.WebUI.WebControls.WebInputWizard.SubWizards
{
	/// <summary>Wizard page for the validation messages and highlight options of a number input.</summary>
	public class NumberAdvSettingSubWizard : DateTimeFreeInputAdvSettingSubWizard
	{
		public NumberAdvSettingSubWizard() : base("Advance Settings", "Configure number validation and highlight")
		{
		}
	}
}
