namespace NorroRa.WebUI.WebCombo
{
	using System;

	/// <summary>
	/// Carries the row that a row event concerns.
	/// </summary>
	public class RowEventArgs : EventArgs
	{
		public RowEventArgs(object row)
		{
			Row = row;
		}

		public object Row { get; private set; }
	}
}
