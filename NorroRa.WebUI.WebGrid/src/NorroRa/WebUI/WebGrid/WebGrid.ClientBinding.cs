using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Web.UI;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>Whether the grid binds its data on the server or in the browser.</summary>
	[System.ComponentModel.TypeConverter(typeof(EnumAliasConverter))]
	public enum BindingMode
	{
		ServerSide,
		ClientSide,
		Server = ServerSide,
		Client = ClientSide
	}

	/// <summary>Where a client-bound grid gets its data from.</summary>
	public enum ClientDataSourceType
	{
		ServerDataSource,
		ClientDataSource,
		WebService,
		WcfService,
		AdoDataService
	}

	/// <summary>Whether a client-bound grid loads all its data at once or a page at a time.</summary>
	public enum ClientDataLoadMode
	{
		ViewAll,
		PageLoad
	}

	/// <summary>The service methods a client-bound grid calls to select and change its data.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ClientServiceMethods
	{
		public string SelectMethod { get; set; } = "";
		public string InsertMethod { get; set; } = "";
		public string UpdateMethod { get; set; } = "";
		public string DeleteMethod { get; set; } = "";
		public string BatchUpdateMethod { get; set; } = "";
	}

	/// <summary>The settings of a grid bound in the browser (BindingOperationMode ClientSide).</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ClientBindingSettings
	{
		public ClientDataSourceType DataSourceType { get; set; }
		public bool FetchDataOnPageLoad { get; set; } = true;
		public string ServiceUrl { get; set; } = "";
		public string ItemTypeName { get; set; } = "";
		public ClientDataLoadMode DataLoadMode { get; set; }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ClientServiceMethods ServiceMethods { get; } = new ClientServiceMethods();
	}

	public partial class WebGrid
	{
		[DefaultValue(BindingMode.ServerSide)]
		public BindingMode BindingOperationMode { get; set; }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ClientBindingSettings ClientBindingSettings { get; } = new ClientBindingSettings();

		/// <summary>
		/// Copies what the editor's common settings, cache, performance, data source (advanced) and
		/// pivot chart pages edit from another grid; CopyFrom calls it.
		/// </summary>
		internal void CopyEditorPagesFrom(WebGrid source)
		{
			RenderingMode = source.RenderingMode;
			AllowAutoDataCaching = source.AllowAutoDataCaching;
			DataCacheStorage = source.DataCacheStorage;
			StateRestorationLevel = source.StateRestorationLevel;
			BindingOperationMode = source.BindingOperationMode;
			CopySettings(ClientBindingSettings, source.ClientBindingSettings);
			AllowPivotCharting = source.AllowPivotCharting;
			CopySettings(ChartSettings, source.ChartSettings);
			CopySettings(ChartInteractiveUI, source.ChartInteractiveUI);
			CopySettings(ChartDataCollection, source.ChartDataCollection);
			CopySettings(ChartSeriesCollection, source.ChartSeriesCollection);
			CopySettings(ChartCategoryCollection, source.ChartCategoryCollection);
			CopySettings(ChartFilterCollection, source.ChartFilterCollection);
		}

		/// <summary>
		/// Deep copy of a settings object into another of its type: values and strings are set, lists
		/// are refilled with copies of the source's items, other objects are copied member by member.
		/// A control (such as the owning grid) is left as it is.
		/// </summary>
		private static void CopySettings(object target, object source)
		{
			if (ReferenceEquals(target, source))
				return;
			if (source is IList)
			{
				IList list = (IList)target;
				list.Clear();
				foreach (object item in (IList)source)
				{
					if (item == null || item is string || item.GetType().IsValueType)
					{
						list.Add(item);
						continue;
					}
					object copy = Activator.CreateInstance(item.GetType());
					CopySettings(copy, item);
					list.Add(copy);
				}
				return;
			}
			foreach (PropertyInfo property in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (property.GetIndexParameters().Length > 0 || typeof(Control).IsAssignableFrom(property.PropertyType))
					continue;
				object value = property.GetValue(source, null);
				if (value == null || value is string || value.GetType().IsValueType)
				{
					if (property.CanWrite)
						property.SetValue(target, value, null);
					continue;
				}
				object targetValue = property.GetValue(target, null);
				if (targetValue == null && property.CanWrite)
				{
					targetValue = Activator.CreateInstance(value.GetType());
					property.SetValue(target, targetValue, null);
				}
				if (targetValue != null)
					CopySettings(targetValue, value);
			}
		}
	}
}
