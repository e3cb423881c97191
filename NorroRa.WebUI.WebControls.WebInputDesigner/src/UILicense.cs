/*
 * Constructing a UILicense registers a fixed license with the library's license manager and then
 * locks it.
 */
namespace NorroRa.WebUI.WebControls.WebInputDesigner 
{
	using Nevron.Utility;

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
