using System.ComponentModel;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>How the grid renders its markup; the application-wide "&lt;product key&gt;.RenderingMode" setting may ask for HTML5.</summary>
	public enum RenderMode
	{
		Default,
		HTML5
	}

	/// <summary>Where the grid keeps its state between requests.</summary>
	public enum StateCacheStorage
	{
		PageCache,
		Session
	}

	/// <summary>Which parts of the grid go into the view state.</summary>
	public enum ViewStateItem
	{
		None,
		All
	}

	/// <summary>The members the Metro editor (011) uses.</summary>
	public partial class WebGrid
	{
		private RenderMode renderingMode = RenderMode.Default;

		[DefaultValue(RenderMode.Default)]
		public RenderMode RenderingMode
		{
			get { return renderingMode; }
			set { renderingMode = value; }
		}

		/// <summary>The prefix of this product's application settings (see GetAppSetting).</summary>
		public string GetProductInfoKey()
		{
			return ProductInformation.ProductPublisher + ".v" + ProductInformation.ProductKey.Replace(".", "_");
		}
	}
}
