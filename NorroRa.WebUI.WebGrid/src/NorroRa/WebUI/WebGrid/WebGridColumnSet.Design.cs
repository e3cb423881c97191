using System.Web.UI.WebControls;

namespace NorroRa.WebUI.WebGrid
{
	// The sizes the column set designer keeps for a set while it draws it.
	public partial class WebGridColumnSet
	{
		/// <summary>Height of the set's header button, in pixels.</summary>
		internal int height = 20;
		/// <summary>Total height of the set as drawn, and the height before the last change.</summary>
		internal Unit heightUnit = Unit.Empty;
		internal Unit previousHeight = Unit.Empty;
	}
}
