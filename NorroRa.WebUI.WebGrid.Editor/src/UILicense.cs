namespace NorroRa.WebUI.WebGrid.Editor
{
	using Nevron.Utility;

	/// <summary>
	/// Registers the UI library's licence when the editor opens, then locks it so later SetLicense
	/// calls cannot replace it. No key is shipped: the registration stays in force and unlicensed.
	/// </summary>
	public class UILicense
	{
		public UILicense()
		{
			NLicense aLicense = new NLicense("<LICENSE_KEY>");
			NLicenseManager.Instance.SetLicense(aLicense);
			NLicenseManager.Instance.LockLicense = true;
		}
	}
}
