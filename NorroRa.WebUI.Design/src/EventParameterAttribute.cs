using System;

namespace NorroRa.WebUI.Design
{
	/// <summary>
	/// Names the parameter list of a client-side event (for example "controlId, rowElement"); the
	/// client-side event editor gives each new handler stub this signature.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class EventParameterAttribute : Attribute
	{
		private readonly string _parameters;

		public EventParameterAttribute(string parameters)
		{
			_parameters = parameters;
		}

		public string Parameters
		{
			get { return _parameters; }
		}
	}
}
