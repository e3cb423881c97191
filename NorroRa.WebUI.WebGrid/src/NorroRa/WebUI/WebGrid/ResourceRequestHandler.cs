using System.IO;
using System.Web;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Serves the resources embedded in the grid's assembly at ISRes.axd ("smart web resources"),
	/// e.g. ISRes.axd?G/Localization.list.xml; registered in web.config by
	/// WebGridDesigner.RegisterSmartWebResources.
	/// </summary>
	public class ResourceRequestHandler : IHttpHandler
	{
		public const string HandlerPath = "ISRes.axd";
		public const string HandlerType = "NorroRa.WebUI.WebGrid.ResourceRequestHandler, NorroRa.WebUI.WebGrid";

		public bool IsReusable
		{
			get { return true; }
		}

		public void ProcessRequest(HttpContext context)
		{
			using (Stream stream = new WebGrid().GetResourceStream(HandlerPath + context.Request.Url.Query))
			{
				if (stream == null)
				{
					context.Response.StatusCode = 404;
					return;
				}
				context.Response.ContentType = MimeMapping.GetMimeMapping(context.Request.Url.Query.Substring(1));
				stream.CopyTo(context.Response.OutputStream);
			}
		}
	}
}
