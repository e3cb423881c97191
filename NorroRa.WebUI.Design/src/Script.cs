/*
 * Holds one parsed function's name and parameter text.
 */
namespace NorroRa.WebUI.Design
{
	public class Script{
		public string Name;
		public string Parameters;
		public string Content;	
	}

}
