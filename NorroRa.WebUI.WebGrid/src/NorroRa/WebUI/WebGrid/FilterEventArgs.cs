/*
 * Passes the grid table, its data source and the filter column collection to handlers of a filter
 * event. The constructor is internal, so only this assembly creates it, and all three values are
 * read-only afterwards.
 */
namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Summary description for FilterEventArgs.
	/// </summary>
	public class FilterEventArgs : BaseEventArgs
	{
		private object dataSource = null;
		private WebGridFilterCollection filterColumns = null;
		private WebGridTable table = null;

		internal FilterEventArgs(WebGridTable table, object dataSource, WebGridFilterCollection filterColumns)
			: base()
		{
			this.table = table;
			this.dataSource = dataSource;
			this.filterColumns = filterColumns;
		}
		
		public object DataSource
		{
			get {return dataSource;}
		}

		public WebGridFilterCollection FilterColumns
		{
			get {return filterColumns;}
		}

		public WebGridTable Table
		{
			get {return table;}
		}
	}
}
