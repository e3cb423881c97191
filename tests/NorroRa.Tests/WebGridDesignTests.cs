using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace NorroRa.Tests
{
	// 005 design time, run from the design-host example: mono DesignHost.exe WebGrid <job>.
	public class WebGridDesignTests
	{
		/// <summary>
		/// Four levels up from the test assembly's folder is the folder that holds the projects and
		/// samples.
		/// </summary>
		private static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(WebGridDesignTests).Assembly.CodeBase).LocalPath), "../../../.."));

		// The install folder is found through the registry: the example's seed job writes the key the grid's own
		// code reads, where Mono keeps it.
		private static readonly string Registry = Path.Combine(Path.GetTempPath(), "norrora-webgrid-registry");
		/// <summary>
		/// Lazy, so the seed job runs once per test run, before the first Run that needs it.
		/// </summary>
		private static readonly Lazy<string> Seeded = new Lazy<string>(() => Exec("seed"));

		private static string Run(string args)
		{
			// Every job checks the seed output first, so a missing registry key fails here rather
			// than in a later assertion.
			Assert.Contains("install folder: " + Path.Combine(Root, "NorroRa.WebUI.WebGrid/Install"), Seeded.Value);
			return Exec(args);
		}

		private static string Exec(string args)
		{
			string exe = Path.Combine(Root, "samples/DesignHost/bin/Debug/DesignHost.exe");
			// The exe path is quoted so that a path with spaces stays a single argument. Each job
			// is the text that follows "WebGrid".
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" WebGrid " + args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			// Every job uses the same registry folder, so the key written by the seed job is seen
			// by the later jobs.
			start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Registry;
			// Mono maps file names without regard to case and path separators, for paths the grid
			// builds with backslashes.
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process p = Process.Start(start))
			{
				string output = p.StandardOutput.ReadToEnd();
				string error = p.StandardError.ReadToEnd();
				p.WaitForExit();
				// A failing exit reports both streams.
				Assert.True(p.ExitCode == 0, output + error);
				// CR is dropped so that the "\n" in the expected text also matches output that has
				// Windows line endings.
				return output.Replace("\r", "");
			}
		}

		[Fact]
		public void DesignTimeHtmlRefusesWithoutLicenceAndPreviewShowsTheColumns()
		{
			Assert.Contains("Unlicensed version", Run("html"));
			string preview = Run("preview");
			Assert.Contains("colName='OrderID'", preview);
			Assert.Contains("colName='Customer'", preview);
		}

		[Fact]
		public void AboutVerbShowsLicenceState()
		{
			string output = Run("verb About close");
			Assert.Contains("label: No License Key found.", output);
			Assert.Contains("label: Unlicensed User.", output);
		}

		[Fact]
		public void RetrieveStructureNamesTheRootTableAndHierarchicalAddsChildTables()
		{
			string flat = Run("verb \"Retrieve Structure\"");
			// The flat retrieval lists only the root table and its columns; the child table
			// appears only in the hierarchical one.
			Assert.Contains("table: Orders (Orders) rowlayout=Columns\n  column: OrderID = OrderID\n  column: Customer = Customer\n", flat);
			Assert.DoesNotContain("table: Items", flat);
			string output = Run("verb \"Retrieve Hierarchical Structure\"");
			Assert.Contains("table: Orders (Orders)", output);
			Assert.Contains("  table: Items (Items)", output);
			Assert.Contains("    column: Quantity = Quantity", output);
		}

		[Fact]
		public void GridDesignerOkCopiesWorkingCopyAndCancelLeavesGrid()
		{
			Assert.Contains("layout: AllowSorting=Yes", Run("verb \"WebGrid.NET Designer...\" AllowSorting=Yes ok"));
			// On Cancel the working copy is dropped, so the grid's layout has no AllowSorting
			// line.
			Assert.DoesNotContain("AllowSorting", Run("verb \"WebGrid.NET Designer...\" AllowSorting=Yes cancel"));
		}

		[Fact]
		public void GridDesignerAppliesLayoutFromInstallFolderList()
		{
			string output = Run("verb \"WebGrid.NET Designer...\" layout=Classic ok");
			Assert.Contains("layouts: Default, Classic", output);
			Assert.Contains("layout: AlternatingColors=True", output);
		}

		[Fact]
		public void GridDesignerLanguageTabReadsLanguageFilesAndSetsTextSettings()
		{
			string output = Run("verb \"WebGrid.NET Designer...\" language=UseCustom,fr-FR ok");
			Assert.Contains("language files: CommonText, Tooltip, Custom", output);
			Assert.Contains("language: UseCustom fr-FR", output);
		}

		[Fact]
		public void ColumnSetDesignerPlacesAndResizesColumns()
		{
			string output = Run("verb \"WebGrid.NET Designer...\" columnset=2 ok");
			Assert.Contains("table: Orders (Orders) rowlayout=ColumnSet", output);
			Assert.Contains("columnset: ColumnSet0 columns=2", output);
			// The widened first cell widens its whole column; the picked member is placed in it.
			Assert.Contains("cell: 0,0 width=150 member=OrderID", output);
			Assert.Contains("cell: 1,0 width=150 member=", output);
			Assert.Contains("cell: 0,1 width=100 member=", output);
		}

		[Fact]
		public void PropertyEditorsListDataColumnsGridColumnsAndCombos()
		{
			string data = Run("editor Column.DataMember 1");
			Assert.Contains("item: Customer", data);
			Assert.Contains("value: Customer", data);
			// FieldTypeEditor's list box is created and its click applies the choice.
			Assert.Contains("value: Customer", Run("editor Group.ColumnMember 1"));
			Assert.Contains("value: WebCombo1", Run("editor Column.WebComboID 0"));
		}

		[Fact]
		public void CustomEditorEditorsListInstalledEditorsAndMatchingControls()
		{
			// The installed custom editor (CustomEditors/list.xml) is a WebCombo: its control on the page is listed.
			string output = Run("editor Column.CustomEditorName 0 Column.CustomEditorServerId 0");
			Assert.Contains("item: WebCombo\nvalue: WebCombo\n", output);
			Assert.Contains("item: WebCombo1\nvalue: WebCombo1\n", output);
		}
	}
}
