/*
 * Exits with 0 on success, 1 when a file fails to load or save, and 2 on wrong usage. The project
 * is loaded and printed before the theme is even read, so a bad project file stops the run before
 * the theme file is touched. Nothing is written until both files have loaded and been printed.
 */
using System;
using StyleEditorClassLib;

namespace StyleEditor
{
	/// <summary>
	/// Example program of StyleEditorClassLib: loads a theme project and a theme file, prints what
	/// it read and saves both back (to the same files, or into the folder given as third argument).
	/// Usage: StyleEditor.exe project.xml theme.xml [outputFolder]
	/// </summary>
	internal static class Program
	{
		private static int Main(string[] args)
		{
			// Any arguments after the third are ignored.
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: StyleEditor.exe <project file> <theme file> [output folder]");
				return 2;
			}

			Project project = new Project();
			project.Load(args[0]);
			// A failed load is detected through IsLoaded, not through Error. Fail then reports
			// "nothing loaded" if Error is null.
			if (!project.IsLoaded)
				return Fail(args[0], project.Error);
			Console.WriteLine("Project {0}: application '{1}' at {2}, behaviors {3}, output partition {4}",
				args[0], project.ProjectInfo.AppName, project.ProjectInfo.WebPath, project.ProjectInfo.ApplyBehaviors, project.ProjectInfo.EnableOutputPartition);
			Console.WriteLine("  selected theme '{0}' in {1} ({2}), enabled {3}", project.SelectedTheme.Name, project.SelectedTheme.Location,
				project.GetThemeLocationPath(project.SelectedTheme.Location), project.SelectedTheme.Enabled);
			foreach (ThemeLocation location in project.ThemeLocations)
				Console.WriteLine("  location '{0}': {1}", location.Name, location.Path);
			Console.WriteLine("  css optimization: enabled {0}, optimize names {1}, group styles {2}",
				project.CssOptimization.Enabled, project.CssOptimization.OptimizeName, project.CssOptimization.GroupStyles);

			Theme theme = new Theme();
			theme.Load(args[1]);
			if (!theme.IsLoaded)
				return Fail(args[1], theme.Error);
			Console.WriteLine("Theme {0}:", args[1]);
			foreach (ThemeGroup group in theme.Groups)
			{
				Console.WriteLine("  group '{0}'{1}{2}", group.Name, group.IsDefault ? " (default)" : "",
					string.IsNullOrEmpty(group.BaseGroup) ? "" : " based on '" + group.BaseGroup + "'");
				foreach (StyleEditorClassLib.Component component in group.Components)
					Console.WriteLine("    component {0} ({1}): layout '{2}', data file {3}, behaviors {4}",
						component.Type, component.Assembly, component.LayoutName, component.DataFile, component.ApplyBehaviors);
				foreach (Page page in group.Pages)
				{
					Console.WriteLine("    page {0}: theming {1}, themed controls {2}", page.FileName, page.EnableTheming, page.ThemedControls);
					foreach (Control control in page.Controls)
						Console.WriteLine("      control {0} ({1}): theming {2}, layout '{3}'", control.ID, control.Type, control.EnableTheming, control.LayoutName);
					foreach (StyleSheet styleSheet in page.Stylesheets)
						Console.WriteLine("      style sheet {0}", styleSheet.Path);
				}
			}
			foreach (StyleSheet styleSheet in theme.Stylesheets)
				Console.WriteLine("  style sheet {0}", styleSheet.Path);

			// With no output folder, both saves overwrite the input files in place.
			string projectFile = args[0], themeFile = args[1];
			if (args.Length > 2)
			{
				// CreateDirectory also creates any missing parent folders and does nothing if the
				// folder exists. Only the input file names are kept: for example, "data/p.xml
				// t.xml out" saves to "out/p.xml" and "out/t.xml".
				System.IO.Directory.CreateDirectory(args[2]);
				projectFile = System.IO.Path.Combine(args[2], System.IO.Path.GetFileName(projectFile));
				themeFile = System.IO.Path.Combine(args[2], System.IO.Path.GetFileName(themeFile));
			}
			project.Save(projectFile);
			// Saving is checked through Error rather than IsLoaded. If the project fails to save,
			// the theme is not saved at all.
			if (project.Error != null)
				return Fail(projectFile, project.Error);
			theme.Save(themeFile);
			if (theme.Error != null)
				return Fail(themeFile, theme.Error);
			Console.WriteLine("Saved {0} and {1}", projectFile, themeFile);
			return 0;
		}

		/// <summary>
		/// Writes the file name and the reason to standard error, and returns the exit code 1 that
		/// Main passes on.
		/// </summary>
		private static int Fail(string file, Exception error)
		{
			Console.Error.WriteLine("{0}: {1}", file, error == null ? "nothing loaded" : error.Message);
			return 1;
		}
	}
}
