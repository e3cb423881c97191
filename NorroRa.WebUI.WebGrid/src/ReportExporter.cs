/*
 * Post-processes exported report files by format. Only the html branch of Change does any work;
 * the other listed formats and unknown strings return without touching the file.
 */
using System;
using System.Collections;
using System.IO;

	internal class ReportExporter
	{
		public static void Change(String filename,string reportType, Hashtable customAttribute)
		{
			switch(reportType)
			{
				case "html":
					ChangeHTML(filename,customAttribute);
					break;
				case "excel":
					break;
				case "pdf":
					break;
				case "rtf":
					break;
				case "text":
					break;
				case "tiff":
					break;
			}
			
		}

		public static void ChangeHTML(String filename, Hashtable customAttribute)
		{
			if (File.Exists(filename))
			{ 
				StreamReader fileStream = File.OpenText(filename);
				String fileContent = fileStream.ReadToEnd();
				fileStream.Close();
				// customAttribute must hold htmlTitle, and also title when htmlTitle is empty, or
				// ToString throws. With an empty htmlTitle and title Sales, the placeholder
				// becomes Sales - WebGrid.NET Report Document.
				if (customAttribute["htmlTitle"].ToString() != ""){
					fileContent = fileContent.Replace("ActiveReports Document",customAttribute["htmlTitle"].ToString());}
				else{fileContent = fileContent.Replace("ActiveReports Document",customAttribute["title"].ToString() + " - WebGrid.NET Report Document");}
				File.Delete(filename);
				StreamWriter newfileStream = File.CreateText(filename);
				newfileStream.Write(fileContent);
				newfileStream.Close();
			} 
		}

		public ReportExporter()
		{
		}
	}
