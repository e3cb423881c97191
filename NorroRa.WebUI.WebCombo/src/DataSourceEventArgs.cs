namespace NorroRa.WebUI.WebCombo
{
	using System;

	/// <summary>
	/// Carries the data source of a data source event; a handler may replace it.
	/// </summary>
	public class DataSourceEventArgs : EventArgs
	{
		public DataSourceEventArgs(object dataSource)
		{
			DataSource = dataSource;
		}

		public object DataSource { get; set; }
	}
}
