/*
 * Checks WebCombo's LayoutSet and its design-time support: which settings GetObjectData writes,
 * how CopyFrom carries values and styles over, and how the designer and the ComboDesigner dialog
 * treat the control's layout. Serialize and Keys read a layout through its serialization data, so
 * a test can compare the set of written keys. Designer applies Mono's designer patches before each
 * designer is made.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using NorroRa.WebUI.WebCombo;
using Xunit;

namespace NorroRa.Tests
{
	public class WebComboTests
	{
		private static SerializationInfo Serialize(LayoutSet layout)
		{
			// GetObjectData fills this SerializationInfo directly, with no formatter, so the
			// written entries can be read back by name.
			SerializationInfo info = new SerializationInfo(typeof(LayoutSet), new FormatterConverter());
			layout.GetObjectData(info, new StreamingContext());
			return info;
		}

		private static string[] Keys(LayoutSet layout)
		{
			SerializationInfoEnumerator entries = Serialize(layout).GetEnumerator();
			var keys = new System.Collections.Generic.List<string>();
			while (entries.MoveNext())
				keys.Add(entries.Name);
			// Ordinal order puts uppercase before lowercase, so "TextSettings" sorts before
			// "TextboxMode" because 'S' precedes 'b'.
			return keys.OrderBy(n => n, StringComparer.Ordinal).ToArray();
		}

		// Mono's System.Web.UI.Design.ControlDesigner is not implemented: its members are patched as the
		// design host and the editor program patch them.
		private static WebComboDesigner Designer(WebCombo combo)
		{
			// Runs before the designer is built, so Initialize and GetDesignTimeHtml use the
			// patched members.
			DesignHost.MonoDesignerPatches.Apply();
			WebComboDesigner designer = new WebComboDesigner();
			designer.Initialize(combo);
			return designer;
		}

		[Fact]
		public void NewLayoutHasTheDefaultsAndWritesNothing()
		{
			LayoutSet layout = new WebCombo().LayoutSettings;
			Assert.True(layout.AlwaysShowHelpButton);
			Assert.True(layout.AllowNavigationOnMouseWheel);
			Assert.Equal(200, layout.ResultBoxHeight);
			Assert.Equal(Unit.Pixel(20), layout.ItemHeight);
			Assert.Equal("/CommonLibrary/WebCombo2/", layout.ScriptDirectory);
			// A layout holding only defaults writes no entries.
			Assert.Empty(Keys(layout));
		}

		[Fact]
		public void GetObjectDataWritesTheSetValuesUnderItsKeys()
		{
			LayoutSet layout = new WebCombo().LayoutSettings;
			layout.TextboxStyle.BackColor = Color.Red;
			layout.TextBoxMode = TextboxMode.ReadOnly;
			layout.AlwaysShowAllRowsOnDropdown = true;
			layout.ItemHeight = Unit.Pixel(24);
			layout.AlwaysShowHelpButton = false;
			layout.TextSettings["Status"] = "Searching...";
			layout.AdjustResultBoxLeft = 4;
			layout.AlwaysUseCachedDataOnFirstLoad = true;
			// Each changed setting adds one key, not always under its property name:
			// AlwaysShowAllRowsOnDropdown is written as AlwaysSARODD. ItemHeight is stored as the
			// text "24px".
			Assert.Equal(new[] { "AdjustResultBoxLeft", "AlwaysSARODD", "AlwaysShowHelpButton", "AlwaysUseCachedDataOnFirstLoad", "ItemHeight", "TextBoxStyle", "TextSettings", "TextboxMode" }, Keys(layout));
			Assert.Equal("24px", Serialize(layout).GetString("ItemHeight"));
		}

		[Fact]
		public void CopyFromCopiesValuesIntoItsOwnStyles()
		{
			WebCombo combo = new WebCombo();
			LayoutSet source = combo.LayoutSettings;
			source.ComboMode = Mode.MultipleColumns;
			source.ResultBoxHeight = 300;
			source.ClientSideEvents["OnChange"] = "combo_change";
			LayoutSet copy = WebCombo.CreateLayoutSet(combo);
			copy.CopyFrom(source);
			Assert.Equal(Keys(source), Keys(copy));
			Assert.True(copy.HeaderStyle.Font.Bold);
			Assert.Equal("combo_change", copy.ClientSideEvents["OnChange"]);
			// CopyFrom gives the copy its own style objects, so unbolding the copy's header font
			// leaves the source bold.
			Assert.NotSame(source.HeaderStyle, copy.HeaderStyle);
			copy.HeaderStyle.Font.Bold = false;
			Assert.True(source.HeaderStyle.Font.Bold);
		}

		[Fact]
		public void CopyFromADetachedLayoutKeepsItsDirectoriesAndLeftAdjustment()
		{
			// A layout made with no combo. Copying from it brings the adjustment of 5 but leaves
			// the copy's script directory at its default.
			LayoutSet detached = WebCombo.CreateLayoutSet(null);
			detached.AdjustResultBoxLeft = 5;
			LayoutSet copy = WebCombo.CreateLayoutSet(new WebCombo());
			copy.CopyFrom(detached);
			Assert.Equal(5, copy.AdjustResultBoxLeft);
			Assert.Equal("/CommonLibrary/WebCombo2/", copy.ScriptDirectory);
		}

		[Fact]
		public void DesignTimeHtmlOfANewComboIsTheUnlicensedNotice()
		{
			WebCombo combo = new WebCombo { ID = "WebCombo1" };
			string html = Designer(combo).GetDesignTimeHtml();
			Assert.Contains("Unlicensed version", html);
			Assert.DoesNotContain("WebCombo1", html);
		}

		[Fact]
		public void DesignerVerbOpensComboDesignerOnTheControl()
		{
			WebCombo combo = new WebCombo { ID = "WebCombo1" };
			WebComboDesigner designer = Designer(combo);
			designer.GetDesignTimeHtml();
			ComboDesigner shown = null;
			// OnComboDesignerClick blocks while the dialog is open. A WinForms timer on the same
			// message loop polls every 200 ms for the visible dialog, changes its height, and
			// closes it without OK; disposing the timer stops further ticks.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				shown = Application.OpenForms.OfType<ComboDesigner>().FirstOrDefault(f => f.Visible);
				if (shown == null) return;
				timer.Dispose();
				shown._Layout.ResultBoxHeight = 300;
				shown.Close();
			};
			timer.Start();
			designer.OnComboDesignerClick(designer, EventArgs.Empty);
			Assert.NotNull(shown);
			Assert.Contains("WebCombo1", shown.Text);
			// Cancelled: the combo keeps its layout.
			Assert.Equal(200, combo.LayoutSettings.ResultBoxHeight);
		}

		[Fact]
		public void ComboDesignerWritesTheLayoutBackOnOK()
		{
			WebCombo combo = new WebCombo { ID = "WebCombo1" };
			using (ComboDesigner dialog = new ComboDesigner(combo))
			{
				// Show makes the dialog's controls visible, which PerformClick needs before it
				// raises the click.
				dialog.Show();
				dialog._Layout.ResultBoxHeight = 300;
				dialog._OK.PerformClick();
				Assert.Equal(DialogResult.OK, dialog.DialogResult);
			}
			Assert.Equal(300, combo.LayoutSettings.ResultBoxHeight);
		}
	}
}
