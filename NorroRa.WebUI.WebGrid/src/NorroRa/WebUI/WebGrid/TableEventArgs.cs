namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	///		Arguments for an event that refers to a <see cref="WebGridTable"/>.
	/// </summary>
	public class TableEventArgs: BaseEventArgs
	{
		private WebGridTable _Table = null;
		/// <summary>
		/// Internal, so only the grid creates these arguments.
		/// </summary>
		internal TableEventArgs(WebGridTable table) :base()
		{
			_Table = table;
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
