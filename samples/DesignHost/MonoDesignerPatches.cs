// Stands in for the parts of Visual Studio's designer runtime that Mono's System.Design leaves
// unimplemented (NotImplementedException): System.Web.UI.Design's ControlDesigner, TemplatedControlDesigner
// and BaseDataListDesigner (constructor, Initialize, IsDirty, UpdateDesignTimeHtml, data source
// resolution, Dispose) and DataSourceIDConverter.GetStandardValues are patched (NuGet Lib.Harmony) to the
// plain behaviour Visual Studio's designer gives; the IIS metabase (ADSI) has no Mono counterpart, so a
// virtual directory maps to the folder of that name in the grid's install folder. Shared by the
// design-host example and the WebGrid editor program (010). The patches need Mono's inlining off:
// a program restarts itself with --optimize=-inline (RestartWithoutInlining).
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;
using HarmonyLib;
using WebControlDesigner = System.Web.UI.Design.ControlDesigner;
using NorroRa.WebUI.WebGrid;

namespace DesignHost
{
	public static class MonoDesignerPatches
	{
		private static bool applied;

		/// <summary>
		/// On Mono with inlining on, runs this program again with --optimize=-inline and the given
		/// arguments and gives its exit code; else (null) the caller goes on in this process.
		/// </summary>
		public static int? RestartWithoutInlining(string[] args)
		{
			if (Type.GetType("Mono.Runtime") == null || ("" + Environment.GetEnvironmentVariable("MONO_ENV_OPTIONS")).IndexOf("-inline") >= 0)
				return null;
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Assembly.GetEntryAssembly().Location + "\" " +
				string.Join(" ", args.Select(a => "\"" + a + "\""))) { UseShellExecute = false };
			start.EnvironmentVariables["MONO_ENV_OPTIONS"] = "--optimize=-inline";
			using (Process p = Process.Start(start))
			{
				p.WaitForExit();
				return p.ExitCode;
			}
		}

		/// <summary>Patches the unimplemented members once (on Mono only).</summary>
		public static void Apply()
		{
			if (applied || Type.GetType("Mono.Runtime") == null)
				return;
			applied = true;
			Harmony harmony = new Harmony("DesignHost.MonoDesignerPatches");
			BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			HarmonyMethod skip = Prefix("Skip");
			foreach (Type type in new[] { typeof(WebControlDesigner), typeof(TemplatedControlDesigner), typeof(BaseDataListDesigner) })
				harmony.Patch(type.GetConstructor(all, null, Type.EmptyTypes, null), prefix: skip);
			harmony.Patch(typeof(WebControlDesigner).GetMethod("Initialize", all, null, new[] { typeof(IComponent) }, null), prefix: Prefix("Initialize"));
			harmony.Patch(typeof(BaseDataListDesigner).GetMethod("Initialize", all), prefix: Prefix("Initialize"));
			harmony.Patch(typeof(BaseDataListDesigner).GetMethod("Dispose", all, null, new[] { typeof(bool) }, null), prefix: skip);
			harmony.Patch(typeof(BaseDataListDesigner).GetMethod("OnDataSourceChanged", all), prefix: skip);
			harmony.Patch(typeof(BaseDataListDesigner).GetMethod("OnComponentChanged", all), prefix: skip);
			foreach (Type type in new[] { typeof(WebControlDesigner), typeof(TemplatedControlDesigner), typeof(BaseDataListDesigner) })
			{
				MethodInfo update = type.GetMethod("UpdateDesignTimeHtml", all | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (update != null)
					harmony.Patch(update, prefix: skip);
			}
			harmony.Patch(typeof(WebControlDesigner).GetProperty("IsDirty").GetSetMethod(), prefix: skip);
			harmony.Patch(typeof(WebControlDesigner).GetProperty("IsDirty").GetGetMethod(), prefix: Prefix("NotDirty"));
			harmony.Patch(typeof(NorroRa.WebUI.IISManager).GetMethod("Connect"), prefix: skip);
			harmony.Patch(typeof(NorroRa.WebUI.IISManager).GetMethod("Disconnect"), prefix: skip);
			harmony.Patch(typeof(NorroRa.WebUI.IISManager).GetMethod("CekVirtualDirectory"), prefix: Prefix("VirtualDirectory"));
			harmony.Patch(typeof(BaseDataListDesigner).GetMethod("GetSelectedDataSource", all), prefix: Prefix("SelectedDataSource"));
			harmony.Patch(typeof(BaseDataListDesigner).GetMethod("GetResolvedSelectedDataSource", all), prefix: Prefix("ResolvedSelectedDataSource"));
			harmony.Patch(typeof(DataSourceIDConverter).GetMethod("GetStandardValues", new[] { typeof(ITypeDescriptorContext) }), prefix: Prefix("DataSourceIDs"));
		}

		private static HarmonyMethod Prefix(string name)
		{
			return new HarmonyMethod(typeof(MonoDesignerPatches).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic));
		}

		private static bool Skip() { return false; }

		private static bool NotDirty(ref bool __result) { __result = false; return false; }

		private static bool Initialize(ComponentDesigner __instance, IComponent component)
		{
			typeof(ComponentDesigner).GetField("_component", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(__instance, component);
			return false;
		}

		private static bool VirtualDirectory(string nameDirectory, ref string realPath, ref bool __result)
		{
			string install = (string)typeof(WebGrid).GetMethod("GetInstallFolder", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new WebGrid(), null);
			string folder = install == null ? null : System.IO.Path.Combine(install, nameDirectory);
			__result = folder != null && System.IO.Directory.Exists(folder);
			realPath = __result ? folder : "";
			return false;
		}

		// The component on the page whose ID is the designer's DataSource.
		private static bool SelectedDataSource(BaseDataListDesigner __instance, ref object __result)
		{
			__result = string.IsNullOrEmpty(__instance.DataSource) ? null : __instance.Component.Site.Container.Components[__instance.DataSource];
			return false;
		}

		// That component as a list: a DataSet gives its DataMember table (or its first table).
		private static bool ResolvedSelectedDataSource(BaseDataListDesigner __instance, ref IEnumerable __result)
		{
			object selected = null;
			SelectedDataSource(__instance, ref selected);
			DataSet data = selected as DataSet;
			if (data != null && data.Tables.Count > 0)
				__result = (string.IsNullOrEmpty(__instance.DataMember) ? data.Tables[0] : data.Tables[__instance.DataMember]).DefaultView;
			else
				__result = selected as IEnumerable;
			return false;
		}

		// "(None)" and the IDs of the data source controls in the edited control's container.
		private static bool DataSourceIDs(ITypeDescriptorContext context, ref TypeConverter.StandardValuesCollection __result)
		{
			ArrayList ids = new ArrayList();
			ids.Add("(None)");
			if (context != null && context.Container != null)
				foreach (IComponent component in context.Container.Components)
				{
					Control control = component as Control;
					if (component is IDataSource && control != null && !string.IsNullOrEmpty(control.ID))
						ids.Add(control.ID);
				}
			__result = new TypeConverter.StandardValuesCollection(ids);
			return false;
		}
	}
}
