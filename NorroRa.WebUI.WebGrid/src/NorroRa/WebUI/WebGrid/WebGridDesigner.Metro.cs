using System;
using System.Configuration;
using System.Web.Configuration;
using System.Web.UI.Design;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>The designer member the Metro editor (011) calls.</summary>
	public sealed partial class WebGridDesigner
	{
		/// <summary>Registers the smart web resources handler (ISRes.axd) in the web application's web.config.</summary>
		public void RegisterSmartWebResources()
		{
			// Throws when the designer is not hosted by a design host that provides a web
			// application.
			IWebApplication webApp = GetService(typeof(IWebApplication)) as IWebApplication;
			if (webApp == null)
				throw new Exception("IWebApplication cannot be obtained from Service.");
			Configuration config = webApp.OpenWebConfiguration(false);
			HttpHandlersSection section = (HttpHandlersSection)config.GetSection("system.web/httpHandlers");
			// Returns without writing anything when a handler with the same path is already
			// registered, so repeated calls leave a single entry.
			foreach (HttpHandlerAction handler in section.Handlers)
			{
				if (handler.Path == ResourceRequestHandler.HandlerPath)
					return;
			}
			section.Handlers.Add(new HttpHandlerAction(ResourceRequestHandler.HandlerPath, ResourceRequestHandler.HandlerType, "GET"));
			// Writes back only the sections that changed.
			config.Save(ConfigurationSaveMode.Modified);
		}
	}
}
