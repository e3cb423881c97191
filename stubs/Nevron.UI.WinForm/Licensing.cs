// Stand-in for Nevron.Utility's licence classes (NLicense, NLicenseManager) of the Nevron UI library.
// It accepts no key: a licence set here is recorded as refused and never makes anything licensed.
namespace Nevron.Utility
{
	public class NLicense
	{
		public NLicense(string key)
		{
			Key = key;
		}

		public string Key { get; private set; }
	}

	public class NLicenseManager
	{
		private static readonly NLicenseManager instance = new NLicenseManager();
		private bool lockLicense;

		public static NLicenseManager Instance { get { return instance; } }

		/// <summary>Always null: no key is accepted by this stand-in.</summary>
		public NLicense License { get { return null; } }

		public bool IsLicensed { get { return false; } }

		public bool LockLicense
		{
			get { return lockLicense; }
			set { lockLicense = value; }
		}

		public void SetLicense(NLicense license)
		{
			// Refused: the stand-in has no licence check that a key could pass.
		}
	}
}
