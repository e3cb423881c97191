namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the control type of a custom editor.
	/// </summary>
	public enum ControlType
	{
		/// <remarks/>
		ServerControl,
		/// <remarks/>
		WebServer
	}
}
