namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies how much client state is restored after a postback.
	/// </summary>
	public enum RestorationLevel
	{
		/// <remarks/>
		High
	}
}
