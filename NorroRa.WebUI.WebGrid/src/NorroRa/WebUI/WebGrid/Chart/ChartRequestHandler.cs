using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.Caching;

namespace NorroRa.WebUI.WebGrid.Chart
{
	/// <summary>
	/// Serves pivot chart images at ISChart.axd (registered in web.config as
	/// "NorroRa.WebUI.WebGrid.Chart.ChartRequestHandler, NorroRa.WebUI.WebGrid"). A grid registers
	/// its chart configuration and data with <see cref="RegisterChart"/> and points an image at
	/// the returned URL; the handler has the chart engine draw it and writes the image.
	/// </summary>
	public class ChartRequestHandler : IHttpHandler
	{
		public const string HandlerPath = "ISChart.axd";
		private const string EngineTypeName = "NorroRa.WebUI.WebGrid.ChartEngine.ChartEngine, NorroRa.WebUI.WebGrid.ChartEngine";

		public bool IsReusable
		{
			get { return true; }
		}

		/// <summary>Keeps a chart request for 20 minutes after its last use and returns its image URL.</summary>
		public static string RegisterChart(ChartConfig chartConfig, DataTable data)
		{
			string id = Guid.NewGuid().ToString("N");
			HttpRuntime.Cache.Insert(id, new object[] { chartConfig, data }, null, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
			return HandlerPath + "?id=" + id;
		}

		public void ProcessRequest(HttpContext context)
		{
			string id = context.Request.QueryString["id"];
			object[] entry = String.IsNullOrEmpty(id) ? null : HttpRuntime.Cache[id] as object[];
			if (entry == null)
			{
				context.Response.StatusCode = 404;
				return;
			}

			ChartConfig chartConfig = (ChartConfig)entry[0];
			using (Bitmap bitmap = CreateEngine().GenerateChartImage(chartConfig, (DataTable)entry[1]))
			{
				ImageFormat format = ImageFormat.Png;
				string contentType = "image/png";
				switch (chartConfig.ChartSettings.ImageFormat)
				{
					case ChartImageFormat.Bmp: format = ImageFormat.Bmp; contentType = "image/bmp"; break;
					case ChartImageFormat.Gif: format = ImageFormat.Gif; contentType = "image/gif"; break;
					case ChartImageFormat.Jpeg: format = ImageFormat.Jpeg; contentType = "image/jpeg"; break;
				}
				// GDI+ encoders need a seekable stream, so the image is encoded in memory first.
				MemoryStream stream = new MemoryStream();
				bitmap.Save(stream, format);
				context.Response.ContentType = contentType;
				context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
				context.Response.BinaryWrite(stream.ToArray());
			}
		}

		/// <summary>The chart engine lives in its own assembly beside the grid's.</summary>
		internal static IChartEngine CreateEngine()
		{
			Type type = Type.GetType(EngineTypeName, true);
			return (IChartEngine)Activator.CreateInstance(type);
		}
	}
}
