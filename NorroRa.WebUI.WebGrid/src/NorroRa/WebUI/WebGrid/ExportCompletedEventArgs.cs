/*
 * Carries the outcome of an export to event handlers: the output file path, the output stream and
 * any exception raised. All three are set only by the constructor and are read-only afterwards.
 */
using System;
using System.IO;

namespace NorroRa.WebUI.WebGrid
{

	/// <summary>
	/// Summary description for ExportCompletedEventArgs.
	/// </summary>
	public class ExportCompletedEventArgs : BaseEventArgs
	{
		private string outputFile = null;
		private Stream outputStream = null;
		private Exception outputException = null;

		/// <summary>
		/// Any of the three arguments may be null; they are stored as given.
		/// </summary>
		public ExportCompletedEventArgs(string outputFile, Stream outputStream, Exception exp)
		{
			this.outputFile = outputFile;
			this.outputStream = outputStream;
			outputException = exp;
		}

		public string OutputFile
		{
			get { return outputFile; }
		}

		public Stream OutputStream
		{
			get { return outputStream; }
		}

		public Exception OutputException
		{
			get { return outputException; }
		}
	}
}
