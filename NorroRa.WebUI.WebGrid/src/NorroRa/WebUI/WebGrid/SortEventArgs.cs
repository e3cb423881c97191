namespace NorroRa.WebUI.WebGrid
{
	/// <exclude/>
	/// <summary>
	///		Event arguments raised when a column with sort porperty is clicked. Can be used  to specify a data view to use to sort the data before the significant columns are added to sort order list. 
	///		If is needed by application to finalize the sorting by adding additional sort columns.
	/// </summary>
	public class SortEventArgs: BaseEventArgs
	{
		/// <summary>
		/// All three values are captured when the event is raised and exposed only through getters.
		/// </summary>
		private object _data = null;
		private WebGridGroupCollection _cc = null;
		private WebGridTable _Table = null;

		/// <summary>
		/// Internal, so only the grid itself can raise sorting with these arguments.
		/// </summary>
		internal SortEventArgs(WebGridTable table, object dataSource, WebGridGroupCollection sortedColumns) :base()
		{
			this._Table = table;
			this._data = dataSource;
			this._cc = sortedColumns;
		}

		/// <summary>
		///		Returns the current data source to be sorted.
		/// </summary>
		public object DataSource
		{
			get{return _data;}
		}

		/// <summary>
		///		For READ ONLY. Retrieves the collection of columns that are the current significant columns to sort the data.
		/// </summary>
		public WebGridGroupCollection SortColumns
		{
			// The collection reference itself is handed out, not a copy.
			get{return _cc;}
		}

		/// <summary>
		///		Gets the reference to the current <see cref="WebGridTable"/> object that contains this <see cref="WebGridColumn"/> column.
		/// </summary>
		public WebGridTable Table
		{
			get{return _Table;}
		}

	}
}
