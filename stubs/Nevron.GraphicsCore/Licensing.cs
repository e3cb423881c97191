// Stand-in for the Nevron licence classes (outside code, not available). The stand-in knows no
// valid key: a licence is never accepted, and the chart stand-in marks every image it draws as
// unlicensed.
namespace Nevron
{
	public class NLicense
	{
		public NLicense(string key) { this.Key = key; }
		internal string Key { get; }
	}

	public class NLicenseManager
	{
		public static NLicenseManager Instance { get; } = new NLicenseManager();

		private NLicenseManager() { }

		/// <summary>Never true: no key passes the stand-in.</summary>
		internal bool IsLicensed { get { return false; } }

		public void SetLicense(NLicense license) { }

		public void ClearLicense() { }
	}
}
