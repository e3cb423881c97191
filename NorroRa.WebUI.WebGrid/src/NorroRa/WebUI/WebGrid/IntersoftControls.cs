namespace NorroRa.WebUI.WebGrid
{
	//---------------------------------------------------------------
	public class IntersoftControls
	{
		#region Private Fields
		/// <summary>
		/// These are kept per thread, so requests served at the same time on other threads do not
		/// see them; they are not kept per page.
		/// </summary>
		[System.ThreadStatic]
		private static bool	__IsPostBack		=	false;
		[System.ThreadStatic]
		private static WebGrid __PostBackGrid		=	null;
		#endregion

		public IntersoftControls()
		{
		}
		#region Public Static Properties
			public static bool IsPostBack{
				get{
					return __IsPostBack;
				}
			}//end Property
			//************************************************************
			internal static void SetPostBack(bool value){
				// Clearing the postback flag also forgets the grid, so PostBackGrid is null
				// whenever IsPostBack is false, unless SetPostBackGrid is called afterwards.
				__IsPostBack=value;
				if(!value){
					__PostBackGrid = null;
				}
			}
			//************************************************************
			public static WebGrid PostBackGrid{
				get{
					return __PostBackGrid;
				}
			}//end Property
			//************************************************************
			internal static void SetPostBackGrid(WebGrid grid){
				// This does not set the postback flag itself, so callers set both values.
				__PostBackGrid=grid;
			}
		#endregion
	}
}
