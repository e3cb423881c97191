using System;
using System.IO;
using System.Reflection;
using System.Web.UI.WebControls;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>The built-in looks a grid can take when UseDefaultStyle is on.</summary>
	public enum DefaultStyleKind
	{
		WebGridEdge,
		WebGridEnterprise,
		Classic,
		Windows7
	}

	/// <summary>
	/// The members the component designer (the WebGrid editor) uses: the whole-grid copy between the
	/// page's grid and the editor's working copy, the default-style switch, and the embedded
	/// resources the editor reads.
	/// </summary>
	public partial class WebGrid
	{
		private bool useDefaultStyle = true;
		private DefaultStyleKind defaultStyleMode = DefaultStyleKind.WebGridEdge;

		/// <summary>Whether the grid uses a built-in look (DefaultStyleMode) instead of its own styles.</summary>
		public bool UseDefaultStyle
		{
			get { return useDefaultStyle; }
			set { useDefaultStyle = value; }
		}

		public DefaultStyleKind DefaultStyleMode
		{
			get { return defaultStyleMode; }
			set { defaultStyleMode = value; }
		}

		/// <summary>Clears every style of the layout, so the default look applies alone.</summary>
		public void ResetStyleToDefault()
		{
			LayoutSet layout = LayoutSettings;
			foreach (PropertyInfo info in layout.GetType().GetProperties())
			{
				if (typeof(Style).IsAssignableFrom(info.PropertyType) && info.GetIndexParameters().Length == 0)
				{
					Style style = info.GetValue(layout, null) as Style;
					if (style != null)
						style.Reset();
				}
			}
		}

		/// <summary>
		/// Copies the settings a designer edits from another grid: the data binding, the size, the
		/// style switch, the layout and the table structure (columns, child tables, rows).
		/// </summary>
		public void CopyFrom(WebGrid source)
		{
			DataSourceID = source.DataSourceID;
			DataMember = source.DataMember;
			Width = source.Width;
			Height = source.Height;
			useDefaultStyle = source.useDefaultStyle;
			defaultStyleMode = source.defaultStyleMode;
			LayoutSettings.CopyFrom(source.LayoutSettings);
			LayoutSettings.CopyEditorSettingsFrom(source.LayoutSettings);
			LayoutSettings.TextSettings.UseWebResources = source.LayoutSettings.TextSettings.UseWebResources;
			LayoutSettings.TextSettings.LocalizationFolder = source.LayoutSettings.TextSettings.LocalizationFolder;
			RootTable.CopyFrom(source.RootTable);
			RootTable.layout = LayoutSettings;
			CopyEditorPagesFrom(source);
		}

		/// <summary>
		/// The folder the grid is installed in (GetInstallFolder), where the component designer keeps
		/// the structures saved from it; without one, the folder of the grid's assembly, as for a
		/// NorroRaControl.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string InstallFolder
		{
			get { return GetInstallFolder() ?? Path.GetDirectoryName(GetType().Assembly.Location); }
		}

		/// <summary>The product the component designer's structure tab files the grid under (see NorroRaControl.Product).</summary>
		internal NorroRaControl.ProductDescription Product
		{
			get { return new NorroRaControl.ProductDescription(GetType()); }
		}

		/// <summary>Copies the templates of the source grid (see NorroRaControl.SynchronizeTemplatesFrom).</summary>
		public void SynchronizeTemplatesFrom(WebGrid source)
		{
			NorroRaControl.CopyTemplates(this, source);
		}

		/// <summary>
		/// Opens a resource embedded in this assembly by its resource-handler path, e.g.
		/// "ISRes.axd?G/Localization.list.xml" opens "NorroRa.WebUI.WebGrid.Localization.list.xml".
		/// Returns null when there is no such resource.
		/// </summary>
		public Stream GetResourceStream(string path)
		{
			string name = path;
			int query = name.IndexOf('?');
			if (query >= 0)
				name = name.Substring(query + 1);
			int slash = name.IndexOf('/');
			if (slash >= 0)
				name = name.Substring(slash + 1);
			return typeof(WebGrid).Assembly.GetManifestResourceStream("NorroRa.WebUI.WebGrid." + name);
		}
	}

	/// <summary>An element style whose look changes with the element's state (listed by the editor's Styles page).</summary>
	[Serializable]
	public class DynamicStyle : WebGridFormatStyle
	{
	}

	public partial class TextSettings
	{
		private bool useWebResources = true;

		/// <summary>Whether the language files are read from the assembly's resources instead of LocalizationFolder.</summary>
		public bool UseWebResources
		{
			get { return useWebResources; }
			set { useWebResources = value; }
		}
	}

	public partial class WebGridColumnSet
	{
		internal int headerHeight;
	}

	public partial class WebGridCustomEditor
	{
		/// <summary>The installer an installed custom editor came from; empty for an editor defined in the grid.</summary>
		public string Installer { get; set; }
	}
}
