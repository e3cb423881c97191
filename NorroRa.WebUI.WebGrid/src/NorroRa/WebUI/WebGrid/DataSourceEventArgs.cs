/*
 * Event arguments carrying a data source object, set by the internal constructor and replaceable
 * by handlers through the setter.
 */
namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Summary description for DataSourceEventArgs.
	/// </summary>
	public class DataSourceEventArgs : BaseEventArgs
	{
		private	object		dataSource = null;

		internal DataSourceEventArgs(object dataSource)
		{
			this.dataSource = dataSource;
		}

		public object DataSource
		{
			get
			{
				return this.dataSource;
			}
			set
			{
				this.dataSource = value;
			}
		}
	}
}
