/*
 * Tracks a 30-day trial in a file under the Windows system folder. The file holds DES-encrypted
 * UTF-16 text of the form start,lastUsed,end,expired. GetTrialInfo creates the file on first use;
 * otherwise it decrypts it, treats a clock earlier than the last recorded use as expired, and
 * writes a newer last-use date back. Creation and update use the same key, IV and field layout.
 */
using System;
using System.Web;
using System.DirectoryServices;
using System.IO;
using System.Security.Cryptography;
using System.Text;

	internal  class TrialLicense
	{
		public DateTime StartDate;
		public DateTime LastUsedDate;
		public DateTime EndDate;
		public bool IsExpired;
		public TimeSpan Duration;


		private NorroRa.WebUI.WebGrid.WebGrid _ownerGrid;

		private readonly byte[] 
			_IV = 
			{ 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 };

		public TrialLicense(NorroRa.WebUI.WebGrid.WebGrid _grid)
		{
			_ownerGrid = _grid;
		}

		private string GetFileName
		{
			get 
			{
				string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
				string filePath = Path.Combine(folderPath,_ownerGrid.ProductInformation.InstallDirectory);
				return filePath;
			}
		}

		public void GetTrialInfo()
		{
			if (!File.Exists(GetFileName))
				CreateTrialInfo();
			else
			{
				String[] pieces;

				using (FileStream fin = File.Open(GetFileName,FileMode.Open,FileAccess.Read))
				{
					using (DESCryptoServiceProvider csp = new DESCryptoServiceProvider())
					{
						csp.Key = _IV;
						csp.IV = _IV;

						ICryptoTransform ct = csp.CreateDecryptor();
						using (CryptoStream cs = new CryptoStream(fin,ct,CryptoStreamMode.Read))
						{
							using (StreamReader sr = new StreamReader(cs, new UnicodeEncoding()))
							{
								String instring = sr.ReadToEnd();
								// The stored expired flag is never read back; expiry is recomputed
								// from the dates.
								pieces = instring.Split(',');
							}
						}
					}
				}

				StartDate = DateTime.Parse(pieces.GetValue(0).ToString());
				LastUsedDate = DateTime.Parse(pieces.GetValue(1).ToString());
				EndDate = DateTime.Parse(pieces.GetValue(2).ToString());

				DateTime _temp = DateTime.Today;

				// A date earlier than the recorded last use means the clock went back, and counts
				// as expired.
				if (_temp < LastUsedDate)
					IsExpired = true;
				else if (_temp == LastUsedDate)
				{
					if (LastUsedDate > EndDate)
						IsExpired = true;
				}
				else
				{
					// A new day moves last use forward and rewrites the file. One day after
					// creation, Duration becomes 29 days.
					LastUsedDate = _temp;
					if (LastUsedDate > EndDate)
						IsExpired = true;
					this.UpdateTrialInfo();
				}

				// IsExpired is only ever set to true in this method, so a value left from earlier
				// calls on the same instance is kept.
				if (!IsExpired)
					Duration = EndDate - LastUsedDate;
			}
		}

		public void UpdateTrialInfo()
		{
			// FileMode.Truncate throws if the file does not exist, so CreateTrialInfo must have
			// run first.
			using (FileStream fout = File.Open(GetFileName,FileMode.Truncate,FileAccess.Write)) 
			{
				{
					// The end date keeps its time part while the other two dates are short dates.
					// DateTime.Parse on read accepts both forms.
					String[] pieces = {StartDate.ToShortDateString(),
										  ",",
										  LastUsedDate.ToShortDateString(),
										  ",",
										  EndDate.ToString(),
										  ",",
										  IsExpired.ToString()};

					String outstring = String.Concat(pieces);
					
						
					byte[] bytes = ConvertStringToByteArray(outstring);
					using (DESCryptoServiceProvider csp = new DESCryptoServiceProvider())
					{
						csp.Key = _IV;
						csp.IV = _IV;
					
						ICryptoTransform ct = csp.CreateEncryptor();
						using(CryptoStream cs = new CryptoStream(fout,ct,CryptoStreamMode.Write))
						{
							cs.Write(bytes,0,bytes.Length);
						}
					}
				} 
			} 
		}

		public void CreateTrialInfo()
		{
			using (FileStream fout = File.Open(GetFileName,FileMode.Create,FileAccess.Write))
			{
				DateTime _date = DateTime.Today;
				StartDate = _date;
				LastUsedDate = _date;
				EndDate = _date.AddDays(30);
				Duration = EndDate - LastUsedDate;
				IsExpired = false;

				String[] pieces = {StartDate.ToShortDateString(),
									  ",",
									  LastUsedDate.ToShortDateString(),
									  ",",
									  EndDate.ToString(),
									  ",",
									  IsExpired.ToString()};
				String outstring = String.Concat(pieces);
				byte[] bytes = ConvertStringToByteArray(outstring);
				using (DESCryptoServiceProvider csp = new DESCryptoServiceProvider()) 
				{
					csp.Key = _IV;
					csp.IV = _IV;
					ICryptoTransform ct = csp.CreateEncryptor();
					using (CryptoStream cs = new CryptoStream(fout,ct,CryptoStreamMode.Write))
					{
						cs.Write(bytes,0,bytes.Length);
						cs.Flush();
					}
				}
			}
		}
		/// <summary>
		/// GetBytes yields UTF-16 little-endian bytes with no byte order mark, matching the reader
		/// in GetTrialInfo.
		/// </summary>
		public static byte[] ConvertStringToByteArray(String s) 
		{
			UnicodeEncoding _encoding = new UnicodeEncoding();
			return _encoding.GetBytes(s);
		}
	}
