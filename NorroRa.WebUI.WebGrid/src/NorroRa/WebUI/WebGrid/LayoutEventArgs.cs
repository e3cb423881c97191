/*
 * Event data exposing, read-only, the LayoutSet passed in by internal grid code.
 */
namespace NorroRa.WebUI.WebGrid
{
	public class LayoutEventArgs:BaseEventArgs
	{
		private LayoutSet	_oSet		= null;
		internal LayoutEventArgs(LayoutSet layout):base()
		{
			_oSet=layout;
		}
		public LayoutSet Layout{
			get{
				return _oSet;
			}
		}
	}
}
