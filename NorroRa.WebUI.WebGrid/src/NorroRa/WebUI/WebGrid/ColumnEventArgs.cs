namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Summary description for ColumnEventArgs.
	/// </summary>
	public class ColumnEventArgs : BaseEventArgs
	{
		/// <summary>
		/// Column handed to event handlers; it can be null if the constructor received null.
		/// </summary>
		private WebGridColumn _oCol = null;

		internal ColumnEventArgs(WebGridColumn col): base()
		{
			_oCol = col;
		}
		
		/// <summary>
		/// Currently processing column
		/// </summary>
		public WebGridColumn Column
		{
			get
			{
				return _oCol;
			}
		}	
	}
}
