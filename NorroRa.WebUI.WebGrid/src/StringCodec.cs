/// <summary>
/// The codec of the strings the code keeps hidden from a reader. Only the calls compile here:
/// this build holds no decoder, so the hidden strings stay unread (the text passed in is returned as it is).
/// </summary>
internal static class StringCodec
{
	internal static class TextDecoder
	{
		internal static string Decode(string text, int key)
		{
			return text;
		}
	}
}
