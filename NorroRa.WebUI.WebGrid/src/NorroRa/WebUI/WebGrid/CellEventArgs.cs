namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Cell event arguments class.
	/// </summary>
	public class CellEventArgs : BaseEventArgs
	{
		#region Constructor
		/// <summary>
		/// The cell is fixed at construction; there is no setter.
		/// </summary>
		internal CellEventArgs(WebGridCell cell)
		{
			_cell = cell;
		}
		#endregion

		#region Properties

		private WebGridCell _cell = null;

		/// <summary>
		/// Return a reference to a cell of which action was requested.
		/// </summary>
		public WebGridCell Cell
		{
			get
			{
				return _cell;
			}
		}

		#endregion
	}
}
