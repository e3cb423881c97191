namespace NorroRa.WebUI.WebCombo
{
	/// <summary>
	/// Indicates when the DataKeyBinder is being used to populate the datasource at run-time
	/// </summary>
	public enum BoundMode
	{
		/// <summary>
		/// The entire collection of rows will be loaded from the DataKeyBinder if neither the HTTP Post Back Server Event
		/// <para>'btnDoPostBack_ServerClickEventHandler'</para>nor the Web Form load Callback Server Event Callback
		/// <para>'CallbackEvent (string eventArgument)'</para>are set.
		/// </summary>
		AutoDetect = 0,
		/// <summary>
		/// The entire collection of rows will always be loaded from the DataKeyBinder even if at least one of the Http
		/// Post Back Server Event <para>'btnDoPostBack_ServerClickEventHandler'</para>or the Web Form load Callback Server
		/// Event Callback <para>'CallbackEvent (string eventArgument)'</para>are set.
		/// </summary>
		ForceBound = 1,
		/// <summary>
		/// The entire collection of rows will never be loaded from the DataKeyBinder, ignoring both the Http Post Back
		/// Server Event <para>'btnDoPostBack_ServerClickEventHandler'</para>and the Web Form load Callback Server Event
		/// Callback <para>'CallbackEvent (string eventArgument)'</para>.
		/// </summary>
		ForceUnbound = 2
	}
}
