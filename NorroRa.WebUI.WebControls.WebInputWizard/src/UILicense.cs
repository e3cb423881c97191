using Nevron.Utility;

namespace NorroRa.WebUI.WebControls.WebInputWizard
{
/// <summary>
/// Classe de gerenciamento do Nevron UI.
/// </summary>
public class UILicense
{
    /// <summary>
    /// Construtor da classe.
    /// </summary>
    public UILicense()
    {
        NLicense lWebInputWizardNLicense = new NLicense("YOUR-NEVRON-LICENSE-KEY"); //Nevron.UI.WinForm
        // Registers the licence on the shared manager instance for the whole process.
        NLicenseManager.Instance.SetLicense(lWebInputWizardNLicense);
        // Locking comes after SetLicense so the licence just set is the one that stays.
        NLicenseManager.Instance.LockLicense = true;
    }
}
}
