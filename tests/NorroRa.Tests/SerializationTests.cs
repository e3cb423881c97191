using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace NorroRa.Tests
{
	internal static class BinaryRoundTrip
	{
		public static T Copy<T>(T value)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			using (MemoryStream stream = new MemoryStream())
			{
				formatter.Serialize(stream, value);
				// Rewinds so Deserialize reads from the start of what Serialize just wrote.
				stream.Position = 0;
				return (T)formatter.Deserialize(stream);
			}
		}
	}
}
