using System;
using System.Runtime.Serialization;

namespace NorroRa.WebUI
{
	/// <summary>
	/// Error the suite's controls and designers raise for input the user can correct.
	/// </summary>
	[Serializable]
	public class NorroRaException : ApplicationException
	{
		public NorroRaException() : base()
		{
		}

		public NorroRaException(string message) : base(message)
		{
		}

		public NorroRaException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected NorroRaException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
