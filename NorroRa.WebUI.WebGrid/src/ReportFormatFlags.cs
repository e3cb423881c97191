/*
 * Process-wide static switches per report export format. Excel, Text and Xml start enabled.
 */
using System.Security.Cryptography;

	internal class ReportFormatFlags
	{
		public static bool Excel = true;
		public static bool Html = false;
		public static bool Pdf = false;
		public static bool Rtf = false;
		public static bool Text = true;
		public static bool Tiff = false;
		public static bool Xml = true;

		public static bool Other_Format = false;
	}
