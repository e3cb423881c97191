// Design-time members of WebGrid that its designer, designer dialogs and property editors read.
namespace NorroRa.WebUI.WebGrid
{
	public partial class WebGrid
	{
		/// <summary>
		/// The designer that draws this grid at design time; set by WebGridDesigner.GetDesignTimeHtml.
		/// </summary>
		internal WebGridDesigner Designer
		{
			get { return designer; }
			set { designer = value; }
		}

		internal WebGridDesigner MainDesigner
		{
			get { return designer; }
		}
	}
}
