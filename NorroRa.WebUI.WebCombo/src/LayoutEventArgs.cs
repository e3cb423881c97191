namespace NorroRa.WebUI.WebCombo
{
	using System;

	/// <summary>
	/// Carries the layout set that a layout event concerns.
	/// </summary>
	public class LayoutEventArgs : EventArgs
	{
		public LayoutEventArgs(LayoutSet layout)
		{
			Layout = layout;
		}

		public LayoutSet Layout { get; private set; }
	}
}
