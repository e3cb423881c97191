using System;

namespace NorroRa.WebUI
{
	/// <summary>A control's settings that can't work together; the designers show its message and stay open.</summary>
	[Serializable]
	public class NorroRaControlException : NorroRaException
	{
		public NorroRaControlException(string message) : base(message)
		{
		}
	}

	/// <summary>The designer got a control built from another load of the control's assembly.</summary>
	[Serializable]
	public class DesignerInvalidCastException : InvalidCastException
	{
		public DesignerInvalidCastException(string message) : base(message)
		{
		}
	}
}
