namespace NorroRa.WebUI.WebCombo
{
	using System;
	using System.Collections.Specialized;

	/// <summary>
	/// The client-side (JavaScript) handlers of the WebCombo: function names by event name.
	/// </summary>
	[Serializable]
	public class ClientEvents
	{
		private readonly NameValueCollection _Handlers = new NameValueCollection();

		/// <summary>
		/// The function that handles the named client event, or null when none is set.
		/// </summary>
		public string this[string eventName]
		{
			get { return _Handlers[eventName]; }
			set { _Handlers[eventName] = value; }
		}

		public void CopyFrom(ClientEvents objSource)
		{
			_Handlers.Clear();
			_Handlers.Add(objSource._Handlers);
		}

		internal bool isClientSideEventsSet()
		{
			foreach (string name in _Handlers)
			{
				if (!string.IsNullOrEmpty(_Handlers[name]))
					return true;
			}
			return false;
		}

		public override string ToString()
		{
			return "";
		}
	}
}
