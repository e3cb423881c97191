namespace NorroRa.WebUI.WebCombo
{
	using System;

	/// <summary>
	/// Data of the event raised when the WebCombo's value changes.
	/// </summary>
	public class ValueChangedEventArgs : EventArgs
	{
	}
}
