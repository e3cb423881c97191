/*
 * Holds two public row counts, RequestedRows and TotalDataSourceRows, each starting at -1.
 */
namespace NorroRa.WebUI.WebGrid
{
	public class CustomVirtualLoad
	{
		public int RequestedRows = -1;
		public int TotalDataSourceRows = -1;

		public CustomVirtualLoad()
		{
		}
	}
}
