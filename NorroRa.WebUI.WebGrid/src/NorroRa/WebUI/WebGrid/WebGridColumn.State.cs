namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// The checks that decide which of the column's flags are serialized.
	/// </summary>
	public partial class WebGridColumn
	{
		protected bool IsIsGroupedSet()
		{
			return this.isGrouped != DEF_ISGROUPED;
		}

		protected bool IsIsSortedSet()
		{
			return this._IsSorted != DEF_ISSORTED;
		}

		protected bool IsIsRowCheckerSet()
		{
			return this.isRowChecker != DEF_ISROWCHECKER;
		}

		protected bool IsIsAutoWidthSet()
		{
			return this._IsAutoWidth != DEF_ISAUTOWIDTH;
		}

		protected bool IsButtonAutoPostbackSet()
		{
			return this._ButtonAutoPostback != DEF_BUTTONAUTOPOSTBACK;
		}
	}
}
