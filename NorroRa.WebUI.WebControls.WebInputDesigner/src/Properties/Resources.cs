namespace NorroRa.WebUI.WebControls.WebInputDesigner.Properties
{
	/// <summary>The images of the designer dialog, read from Resources.resx.</summary>
	internal static class Resources
	{
		private static global::System.Resources.ResourceManager resourceManager;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// The manager is created on first use and then reused for every image.
				if (resourceManager == null)
				{
					resourceManager = new global::System.Resources.ResourceManager(
						"NorroRa.WebUI.WebControls.WebInputDesigner.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceManager;
			}
		}

		internal static global::System.Drawing.Bitmap WebUI_Header
		{
			// GetObject returns null for a name that isn't in the resources, and casting null
			// gives null, not an exception.
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("WebUI_Header"); }
		}

		internal static global::System.Drawing.Bitmap ComponentDesigner
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ComponentDesigner"); }
		}
	}
}
