/*
 * Exercises the style editor library on data files kept beside the test assembly: projects, themes
 * and theme lists load, save and reload; schema validation rejects bad input; project pages are
 * listed; and installed components are found through a registry. Each test that writes a file
 * works on a copy in its own new temp folder. The registry tests run RegistryDiscovery in a new
 * application domain. There it points Mono's registry at a private folder, seeds one product key
 * and returns what Utilities reports, in a fixed order, for the caller to compare.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using StyleEditorClassLib;
using Xunit;

namespace NorroRa.Tests
{
	public class StyleEditorTests
	{
		private static string Data(string name)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "StyleEditor", name);
		}

		/// <summary>
		/// Each call gets a new GUID-named folder under the temp path, so tests never share files.
		/// The data file is copied only if it exists; otherwise the result is the path of a file
		/// not yet written, in an empty folder.
		/// </summary>
		private static string TempCopy(string name)
		{
			string dir = Path.Combine(Path.GetTempPath(), "StyleEditorTests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string file = Path.Combine(dir, name);
			if (File.Exists(Data(name)))
				File.Copy(Data(name), file);
			return file;
		}

		[Fact]
		public void ProjectLoadsSavesOverItsOwnFileAndReloads()
		{
			string file = TempCopy("project.xml");
			Project project = new Project();
			project.Load(file);
			// Prefixing the empty string turns a null Error into "" and an exception into its
			// text, so a failed load shows its cause in the assertion message.
			Assert.True(project.IsLoaded, "" + project.Error);
			Assert.Equal("Shop", project.ProjectInfo.AppName);
			Assert.Null(project.ProjectInfo.PhysicalPath);
			Assert.True(project.ProjectInfo.ApplyBehaviors);
			Assert.Equal("Blue", project.SelectedTheme.Name);
			Assert.Equal("../SharedThemes", project.GetThemeLocationPath("Shared"));
			Assert.Equal("Path not found.", project.GetThemeLocationPath("Other"));
			Assert.False(project.CssOptimization.OptimizeName);

			project.ProjectInfo.AppName = "Shop2";
			// Saves over the same file it was loaded from; a fresh Project then reloads it to show
			// that the new name was written.
			project.Save(file);
			Assert.Null(project.Error);

			Project again = new Project();
			again.Load(file);
			Assert.True(again.IsLoaded, "" + again.Error);
			Assert.Equal("Shop2", again.ProjectInfo.AppName);
			Assert.Equal(2, again.ThemeLocations.Count);
			Assert.True(again.CssOptimization.GroupStyles);
		}

		[Fact]
		public void ProjectLoadRejectsFileAgainstSchema()
		{
			string file = TempCopy("bad.xml");
			// Replaces the content with a boolean attribute the schema can't accept, so Load must
			// fail validation.
			File.WriteAllText(file, "<ISThemeProject><ProjectInfo ApplyBehaviors=\"maybe\" /></ISThemeProject>");
			Project project = new Project();
			project.Load(file);
			Assert.False(project.IsLoaded);
			// The failure is kept in Error as the validation exception, with IsLoaded left false,
			// instead of being thrown.
			Assert.IsType<System.Xml.Schema.XmlSchemaValidationException>(project.Error);

			XmlValidator validator = new XmlValidator();
			// The schema is given by its embedded resource name; a theme file passes it, and a
			// project file fails and sets ValidationError.
			Assert.True(validator.ValidateAgainstSchema(Data("theme.xml"), "StyleEditorClassLib.XSDFiles.ISTheme.xsd"));
			Assert.False(validator.ValidateAgainstSchema(Data("project.xml"), "StyleEditorClassLib.XSDFiles.ISTheme.xsd"));
			Assert.NotNull(validator.ValidationError);
		}

		[Fact]
		public void ThemeLoadsSavesAndClones()
		{
			Theme theme = new Theme();
			theme.Load(Data("theme.xml"));
			Assert.True(theme.IsLoaded, "" + theme.Error);
			string file = TempCopy("theme.xml");
			theme.Save(file);

			Theme again = new Theme();
			again.Load(file);
			Assert.True(again.IsLoaded, "" + again.Error);
			Assert.Equal(2, again.Groups.Count);
			ThemeGroup group = again.Groups.FindByName("Default");
			Assert.True(group.IsDefault);
			Assert.Equal(ApplyBehaviors.False, group.Components.FindByType("NorroRa.WebUI.WebGrid.WebGrid").ApplyBehaviors);
			StyleEditorClassLib.Page page = group.Pages.FindByFileName("~/Orders.aspx");
			Assert.False(page.Controls.FindByID("OrdersGrid").EnableTheming);
			Assert.Equal("~/css/orders.css", page.Stylesheets[0].Path);
			Assert.Equal("Default", again.Groups[1].BaseGroup);
			Assert.Equal("~/css/site.css", again.Stylesheets[0].Path);

			Theme clone = (Theme)again.Clone();
			// Clone must copy deeply: renaming a control in the clone leaves the original's ID as
			// it was.
			clone.Groups[0].Pages[0].Controls[0].ID = "Changed";
			Assert.Equal("OrdersGrid", again.Groups[0].Pages[0].Controls[0].ID);
			Assert.Equal("~/css/site.css", clone.Stylesheets[0].Path);

			// A theme with no groups is not written: the failure goes to Error, as a project's does.
			string empty = Path.GetTempFileName();
			// GetTempFileName creates the file, so it is deleted first; otherwise the File.Exists
			// check could not show that Save wrote nothing.
			File.Delete(empty);
			Theme none = new Theme();
			none.Save(empty);
			Assert.NotNull(none.Error);
			Assert.False(File.Exists(empty));
		}

		[Fact]
		public void ThemeListSavesLoadsAndFinds()
		{
			string file = TempCopy("list.xml");
			ThemeList list = new ThemeList();
			ThemeListItem item = new ThemeListItem();
			item.Name = "Blue";
			item.DataFolder = "Themes/Blue";
			item.FileName = "Blue.xml";
			list.Add(item);
			list.SaveToListXml(file);

			ThemeList again = new ThemeList();
			again.LoadFromListXml(file);
			Assert.Equal("Blue.xml", again.FindByItemName("Blue").FileName);
			Assert.Null(again.FindByItemName("Blue").Description);
			Assert.Null(again.FindByItemName("Red"));
		}

		[Fact]
		public void ThemeListSkipsCommentsAndFindsPastAnUnnamedItem()
		{
			string file = TempCopy("list.xml");
			ThemeList list = new ThemeList();
			// The first item's name is empty, so FindByItemName has to look past it to reach
			// "Blue".
			list.Add(new ThemeListItem("", "Themes/New", "New.xml", ""));
			list.Add(new ThemeListItem("Blue", "Themes/Blue", "Blue.xml", ""));
			list.SaveToListXml(file);
			// Puts an XML comment first under the root, so LoadFromListXml must skip non-element
			// nodes and still load exactly two items.
			File.WriteAllText(file, File.ReadAllText(file).Replace("<ISThemes>", "<ISThemes><!-- themes -->"));

			ThemeList again = new ThemeList();
			again.LoadFromListXml(file);
			Assert.Equal(2, again.Count);
			Assert.Equal("Blue.xml", again.FindByItemName("Blue").FileName);
		}

		[Fact]
		public void GetAllProjectPagesListsAspxAndAscxOnly()
		{
			// Only the new temp folder is used; no file named "none" is created.
			string root = Path.GetDirectoryName(TempCopy("none"));
			Directory.CreateDirectory(Path.Combine(root, "sub"));
			File.WriteAllText(Path.Combine(root, "a.aspx"), "");
			File.WriteAllText(Path.Combine(root, "sub", "b.ascx"), "");
			File.WriteAllText(Path.Combine(root, "sub", "c.aspx.cs"), "");
			// The .aspx.cs file must be left out, so matching goes by the final extension. Results
			// are "~/" paths with forward slashes, sorted here so the check doesn't depend on
			// enumeration order.
			Assert.Equal(new[] { "~/a.aspx", "~/sub/b.ascx" }, Utilities.GetAllProjectPages(root).OrderBy(p => p).ToArray());
		}

		/// <summary>
		/// Seeds a private registry (MONO_REGISTRY_PATH, read once per application domain) that
		/// names NorroRa.WebUI.Silverlight.dll as an installed product, in a domain of its own.
		/// </summary>
		[Fact]
		public void InstalledComponentsAreFoundThroughTheRegistry()
		{
			string page = TempCopy("page.aspx");
			File.WriteAllText(page, "<%@ Register TagPrefix=\"sl\" Namespace=\"Demo\" Assembly=\"NorroRa.WebUI.Silverlight\" %>\n<sl:ISSilverlightControl id=\"Banner1\" runat=\"server\" />\n");
			AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory };
			// A new domain has not read the registry yet, so Run can still choose where it lives;
			// unloading in finally keeps the seeded state out of other tests.
			AppDomain domain = AppDomain.CreateDomain("registry", null, setup);
			try
			{
				// RegistryDiscovery derives from MarshalByRefObject, so this is a proxy and Run
				// executes inside the new domain.
				RegistryDiscovery discovery = (RegistryDiscovery)domain.CreateInstanceAndUnwrap(typeof(RegistryDiscovery).Assembly.FullName, typeof(RegistryDiscovery).FullName);
				string[] found = discovery.Run(Path.Combine(Path.GetDirectoryName(page), "registry"), AppDomain.CurrentDomain.BaseDirectory, page);
				// The order follows Run: one installed name, the assembly for the type name, the
				// install folder, "True" from AssemblyTypeConverter, the control line, the
				// AssemblyNameTypeConverter name, and "True" for the installed types.
				Assert.Equal(new[] { "NorroRa.WebUI.Silverlight", "NorroRa.WebUI.Silverlight", AppDomain.CurrentDomain.BaseDirectory, "True", "Banner1 NorroRa.WebUI.Silverlight.ISSilverlightControl", "NorroRa.WebUI.Silverlight", "True" }, found);
			}
			finally
			{
				AppDomain.Unload(domain);
			}
		}

		[Fact]
		public void EveryControlOnALineIsFoundWithItsOwnId()
		{
			string page = TempCopy("page.aspx");
			// Two controls on one line check that parsing goes on past the first match and reads
			// each control's own id.
			File.WriteAllText(page, "<%@ Register TagPrefix=\"sl\" Namespace=\"Demo\" Assembly=\"NorroRa.WebUI.Silverlight\" %>\n<sl:ISSilverlightControl id=\"A1\" runat=\"server\" /><sl:ISSilverlightControl id=\"A2\" runat=\"server\" />\n");
			AppDomain domain = AppDomain.CreateDomain("registry", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try
			{
				RegistryDiscovery discovery = (RegistryDiscovery)domain.CreateInstanceAndUnwrap(typeof(RegistryDiscovery).Assembly.FullName, typeof(RegistryDiscovery).FullName);
				string[] found = discovery.Run(Path.Combine(Path.GetDirectoryName(page), "registry"), AppDomain.CurrentDomain.BaseDirectory, page);
				Assert.Contains("A1 NorroRa.WebUI.Silverlight.ISSilverlightControl", found);
				Assert.Contains("A2 NorroRa.WebUI.Silverlight.ISSilverlightControl", found);
			}
			finally
			{
				AppDomain.Unload(domain);
			}
		}
	}

	public class RegistryDiscovery : MarshalByRefObject
	{
		/// <summary>The vendor key that Utilities reads, taken from its own code (its first string literal).</summary>
		private static string VendorKey()
		{
			MethodInfo method = typeof(Utilities).GetMethod("GetInstalledComponentRegKeys", BindingFlags.NonPublic | BindingFlags.Static);
			byte[] il = method.GetMethodBody().GetILAsByteArray();
			// Finds the first string-literal load in the method's IL and throws if there is none;
			// the four bytes after it are read as a little-endian token and resolved through the
			// method's module.
			int at = Enumerable.Range(0, il.Length - 4).First(i => il[i] == 0x72 && il[i + 4] == 0x70);
			return method.Module.ResolveString(BitConverter.ToInt32(il, at + 1));
		}

		public string[] Run(string registryDir, string installFolder, string page)
		{
			string previous = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryDir);
			// The first registry access in this domain fixes its location at registryDir;
			// CreateSubKey creates the key if it is absent.
			RegistryKey key = Registry.LocalMachine.CreateSubKey(VendorKey() + @"\WebUI.NET\3.0");
			// Restoring the variable here doesn't move this domain's registry, since its location
			// has already been read.
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", previous);
			// Seeds the values Utilities reads: the framework family, the primary assembly path
			// inside installFolder, and the folder itself.
			key.SetValue("WebUI.NETFrameworkFamily", "1");
			key.SetValue("PrimaryAssembly2005", Path.Combine(installFolder, "NorroRa.WebUI.Silverlight.dll"));
			key.SetValue("InstallFolder", installFolder);
			key.Close();

			List<string> found = new List<string>();
			// Results are appended in a fixed order so the caller can compare the whole array;
			// boolean checks go in as their "True" or "False" text.
			found.AddRange(Utilities.GetInstalledComponentNames(Utilities.InstalledAssemblyNameOptions.NameOnly));
			found.Add(Utilities.GetAssemblyNameByTypeName("ISSilverlightControl"));
			found.AddRange(Utilities.GetInstalledComponentFolders());
			found.Add(new AssemblyTypeConverter().GetStandardValues(null).Cast<string>().Contains("NorroRa.WebUI.Silverlight.ISSilverlightControl").ToString());
			foreach (StyleEditorClassLib.Control control in Utilities.GetControlsInFile(page))
				found.Add(control.ID + " " + control.Type);
			found.AddRange(new AssemblyNameTypeConverter().GetStandardValues(null).Cast<string>());
			found.Add(Utilities.GetInstalledComponentTypes().Contains(typeof(NorroRa.WebUI.Silverlight.ISSilverlightControl)).ToString());
			return found.ToArray();
		}
	}
}
