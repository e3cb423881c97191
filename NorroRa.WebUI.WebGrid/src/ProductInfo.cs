/*
 * Holds product identity, licensing and install settings as plain fields, starting empty or at
 * defaults. GetProductName returns the display name only when UseDisplayName is set.
 * GetProductRegistryPath joins root and key, so A and B give A\B. TrialLicense combines
 * InstallDirectory with the system folder to locate its file.
 */
using System;
using System.Security.Cryptography;
using Microsoft.Win32;

	internal class ProductInfo
	{
		public string GetProductName()
		{
			if (UseDisplayName)
				return ProductDisplayName;
			else
				return ProductRoot;
		}

		public string GetProductRegistryPath()
		{
			return (ProductRoot + "\\" + ProductKey);
		}

		internal string ProductRoot = "";
		internal string ProductKey = "";
		internal string ProductVersion = "";
		internal string ProductDisplayName = "";
		internal bool UseDisplayName = false;
		internal string ProductPublisher = "";
		internal string ProductContact = "";
		internal bool UseCustomLicense = false;
		internal string LicenseFile = "";
		internal string LicenseKey = "";
		internal string InstallDirectory = "";
		internal string ProductCode = "";

		internal DateTime InstallDate = DateTime.Today;
		internal byte[] PublicKeyBytes = null;
		internal byte[] SignatureBytes = null;
	}

