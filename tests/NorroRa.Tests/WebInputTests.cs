/*
 * Drives the WebInput designer dialog and wizard through their real WinForms controls and checks
 * which settings end up on the WebInput. Private controls are reached by reflection through Field.
 * RunModal shows each form modally and runs the test's clicks from the Shown event. A timer
 * dismisses any message box, keeping its caption, and can run one follow-up step once the form's
 * loop resumes. The rejection tests use that follow-up to inspect the form while it is still open
 * and then submit corrected input, so ShowDialog returns only after an accepted OK or Finish.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using NorroRa.WebUI;
using NorroRa.WebUI.WebControls;
using NorroRa.WebUI.WebControls.WebInputDesigner;
using NorroRa.WebUI.WebControls.WebInputWizard;
using NorroRa.WebUI.WebControls.WebInputWizard.SubWizards;
using Xunit;

namespace NorroRa.Tests
{
	/// <summary>The WebInput designer dialog (001) and wizard (003), driven as a user would, under Xvfb.</summary>
	public class WebInputTests
	{
		/// <summary>
		/// Walks from the runtime type up through each base type, because GetField does not return
		/// private fields declared on a base class. The first match wins, and a wrong T fails in
		/// the cast. A renamed field throws MissingFieldException naming the runtime type, instead
		/// of failing later on a null.
		/// </summary>
		private static T Field<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		/// <summary>Shows the form modally, runs act once it is shown and closes any message box (its caption is kept);
		/// then, if given, runs once the form's message loop has gone on after act.</summary>
		private static DialogResult RunModal(Form form, Action act, List<string> messageBoxes = null, Action then = null)
		{
			// Set only after act returns. A click inside act can open a message box whose nested
			// loop lets ticks fire, and `then` must not run during act.
			bool acted = false;
			// A Windows Forms timer ticks on the UI thread through the message loop. It therefore
			// still fires inside a message box's modal loop, which lets the box be closed so the
			// blocked click inside act can return.
			Timer closer = new Timer();
			closer.Interval = 50;
			closer.Tick += delegate
			{
				// Snapshot first, since closing a form changes Application.OpenForms while it is
				// being enumerated.
				List<Form> openForms = new List<Form>();
				foreach (Form open in Application.OpenForms)
					openForms.Add(open);
				foreach (Form open in openForms)
				{
					// Matches by class name, so any other modal form whose type name contains
					// MessageBox is closed too.
					if (open != form && open.Modal && open.GetType().Name.Contains("MessageBox"))
					{
						if (messageBoxes != null) messageBoxes.Add(open.Text);
						open.Close();
					}
				}
				if (acted && then != null)
				{
					// Cleared before the call, so the follow-up runs once even if it opens another
					// box and further ticks arrive during it.
					Action next = then;
					then = null;
					next();
				}
			};
			// The timer starts before act so that boxes raised during act are closed. Shown fires
			// after the handle exists, so the controls are live.
			form.Shown += delegate { closer.Start(); act(); acted = true; };
			// ShowDialog returns once a click sets a DialogResult other than None. Disposing the
			// timer stops any tick after the form is gone.
			try { return form.ShowDialog(); }
			finally { closer.Dispose(); }
		}

		private static void PickPreset(WebInputDesigner dialog, string preset)
		{
			// Tab 1 is the Mode tab, per the assertions below. FindStringExact gives -1 for an
			// unknown preset, which clears the selection rather than throwing.
			Field<TabControl>(dialog, "nTabControl1").SelectedIndex = 1;
			ComboBox presets = Field<ComboBox>(dialog, "cboPredefinedFormat");
			presets.SelectedIndex = presets.FindStringExact(preset);
		}

		[Fact]
		public void Designer_ApplyAndOkCopyModeTabSettingsAndEditorChoice()
		{
			WebInput input = new WebInput();
			input.ID = "Input1";
			WebInputDesigner dialog = new WebInputDesigner(input);
			string formatAfterApply = null;
			DialogResult result = RunModal(dialog, delegate
			{
				PickPreset(dialog, "Short Date (US)");
				Field<Button>(dialog, "btnApply").PerformClick();
				// Read between Apply and OK, to show that Apply writes to the control while the
				// dialog stays open.
				formatAfterApply = input.EditFormat.Format;
				Field<RadioButton>(dialog, "rdoEditorDateTime").PerformClick();
				Field<Button>(dialog, "btnOK").PerformClick();
			});
			Assert.Equal("MM/dd/yyyy", formatAfterApply);
			Assert.Equal(DialogResult.OK, result);
			// OK also carries the preset's mask; "MM/dd/yyyy" leads to "00/00/0000".
			Assert.Equal("00/00/0000", input.EditFormat.MaskInfo.MaskExpression);
			Assert.True(input.DisplayFormat.IsEnabled);
			// The editor picked on the Mode tab reaches the control.
			Assert.True(input.DateTimeEditor.IsEnabled);
			// The copy must leave the control's ID alone.
			Assert.Equal("Input1", input.ID);
		}

		[Fact]
		public void Designer_ModeTabKeepsTheControlsEditor()
		{
			WebInput input = new WebInput();
			// The control already has a DateTime display format and editor. Opening the Mode tab
			// and pressing OK without edits must not reset that choice.
			input.DisplayFormat.IsEnabled = true;
			input.DisplayFormat.Type = FormatType.DateTime;
			input.DisplayFormat.Format = "MM/dd/yyyy";
			input.DateTimeEditor.IsEnabled = true;
			WebInputDesigner dialog = new WebInputDesigner(input);
			DialogResult result = RunModal(dialog, delegate
			{
				Field<TabControl>(dialog, "nTabControl1").SelectedIndex = 1;
				Field<Button>(dialog, "btnOK").PerformClick();
			});
			Assert.Equal(DialogResult.OK, result);
			Assert.True(input.DateTimeEditor.IsEnabled);
		}

		[Fact]
		public void Designer_CancelLeavesControl()
		{
			WebInput input = new WebInput();
			WebInputDesigner dialog = new WebInputDesigner(input);
			DialogResult result = RunModal(dialog, delegate
			{
				// A preset is picked but then cancelled, so the edit format stays off and the mask
				// stays null.
				PickPreset(dialog, "Phone Number");
				Field<Button>(dialog, "btnCancel").PerformClick();
			});
			Assert.Equal(DialogResult.Cancel, result);
			Assert.False(input.EditFormat.IsEnabled);
			Assert.Null(input.EditFormat.MaskInfo.MaskExpression);
		}

		[Fact]
		public void Designer_RejectedSettingKeepsDialogOpenWithMessage()
		{
			WebInput input = new WebInput();
			WebInputDesigner dialog = new WebInputDesigner(input);
			List<string> messages = new List<string>();
			// These start as the opposite of the expected values, so the assertions prove the
			// first delegate really assigned them.
			DialogResult afterOk = DialogResult.OK;
			bool displayFormatAfterOk = true;
			string stateAfterRefusal = null;
			DialogResult result = RunModal(dialog, delegate
			{
				Field<TabControl>(dialog, "nTabControl1").SelectedIndex = 1;
				// Display format on with no expression.
				Field<CheckBox>(dialog, "chkDisplayIsEnabled").Checked = true;
				Field<RadioButton>(dialog, "rdoDisplayTypeNumber").Checked = true;
				Field<Button>(dialog, "btnOK").PerformClick();
				afterOk = dialog.DialogResult;
				displayFormatAfterOk = input.DisplayFormat.IsEnabled;
			}, messages, delegate
			{
				// Packs Visible, the selected tab and both entries into one string,
				// "True:1:True:True" when nothing was reset.
				stateAfterRefusal = string.Format("{0}:{1}:{2}:{3}", dialog.Visible, Field<TabControl>(dialog, "nTabControl1").SelectedIndex,
					Field<CheckBox>(dialog, "chkDisplayIsEnabled").Checked, Field<RadioButton>(dialog, "rdoDisplayTypeNumber").Checked);
				// Supplies the missing expression; this second OK closes the dialog with OK.
				Field<TextBox>(dialog, "txtDisplayFormatExpression").Text = "-n";
				Field<Button>(dialog, "btnOK").PerformClick();
			});
			Assert.Equal(DialogResult.None, afterOk);
			Assert.Equal(new[] { "Error" }, messages);
			Assert.False(displayFormatAfterOk);
			// Still open on the Mode tab with the entries made; the corrected OK applies them.
			Assert.Equal("True:1:True:True", stateAfterRefusal);
			Assert.Equal(DialogResult.OK, result);
			Assert.True(input.DisplayFormat.IsEnabled);
			Assert.Equal(FormatType.Number, input.DisplayFormat.Type);
			Assert.Equal("-n", input.DisplayFormat.Format);
		}

		[Fact]
		public void CheckConstrains_RejectsSettingsThatCantWorkTogether()
		{
			WebInput input = new WebInput();
			// Defaults pass. An enabled Mask type with no expression throws, and passes once "000"
			// is set. Switching to DateTime with no format throws. Two editors enabled at once
			// throw even with the edit format off.
			input.CheckConstrains();
			input.EditFormat.IsEnabled = true;
			input.EditFormat.Type = MaskType.Mask;
			Assert.Throws<NorroRaControlException>(() => input.CheckConstrains());
			input.EditFormat.MaskInfo.MaskExpression = "000";
			input.CheckConstrains();
			input.EditFormat.Type = MaskType.DateTime;
			Assert.Throws<NorroRaControlException>(() => input.CheckConstrains());
			input.EditFormat.IsEnabled = false;
			input.CalculatorEditor.IsEnabled = input.DateTimeEditor.IsEnabled = true;
			Assert.Throws<NorroRaControlException>(() => input.CheckConstrains());
		}

		/// <summary>Picks the type, walks Next to the last page (taking the first preset where one is needed,
		/// read-only on the behaviour page) and clicks Finish.</summary>
		[Theory]
		[InlineData("SimpleInput", "SingleLine|False:|False:DateTime::")]
		[InlineData("PasswordInput", "Password|False:|False:DateTime::")]
		[InlineData("DateTimeFreeInput", "SingleLine|True:MM/dd/yyyy|False:DateTime::")]
		[InlineData("MaskedDatetimeInput", "SingleLine|False:|True:DateTime:MM/dd/yyyy:00/00/0000")]
		[InlineData("NumericInput", "SingleLine|True:-n|False:DateTime::")]
		[InlineData("MaskedInput", "SingleLine|False:|True:Other::(999) 000-0000")] // Other is Mask's other name
		public void Wizard_WalksPagesOfTypeAndFinishWritesSettings(string inputType, string expected)
		{
			// expected is TextMode|display enabled:display format|edit enabled:edit type:edit
			// format:mask. With the edit format off, Type stays DateTime, as in
			// "SingleLine|False:|False:DateTime::".
			WebInput input = new WebInput();
			WebInputWizard wizard = new WebInputWizard(input);
			List<string> pages = new List<string>();
			DialogResult result = RunModal(wizard, delegate
			{
				Panel panel = Field<Panel>(wizard, "pnlSubWizard");
				((RadioButton)panel.Controls[0].Controls["nRdo" + inputType]).Checked = true;
				Button next = Field<Button>(wizard, "nNext");
				while (next.Enabled)
				{
					Control page = panel.Controls[0];
					// Takes the date preset if the page has one, otherwise the phone preset. Pages
					// with neither are left as they are.
					RadioButton preset = (RadioButton)(page.Controls["nRdoSimpleLongDateUS"] ?? page.Controls["nRdoPhoneNumber"]);
					if (preset != null) preset.Checked = true;
					if (page is BehaviorSubWizard || page is BehaviorFullSubWizard)
						Field<RadioButtonGroupUserControl>(page, "rbgReadOnly").Value = true;
					next.PerformClick();
					// Records the page reached after each Next, so the first page is never
					// counted.
					pages.Add(panel.Controls[0].GetType().Name);
				}
				// The loop stops once Next is disabled without touching the last page, so
				// read-only is set here when that page is the behaviour page.
				if (panel.Controls[0] is BehaviorSubWizard || panel.Controls[0] is BehaviorFullSubWizard)
					Field<RadioButtonGroupUserControl>(panel.Controls[0], "rbgReadOnly").Value = true;
				Field<Button>(wizard, "nFinish").PerformClick();
			});
			Assert.Equal(DialogResult.OK, result);
			// Pages after the type page: one for simple and password, two for masked, four for the
			// rest.
			Assert.Equal(inputType == "SimpleInput" || inputType == "PasswordInput" ? 1 : inputType == "MaskedInput" ? 2 : 4, pages.Count);
			Assert.Equal(expected, string.Format("{0}|{1}:{2}|{3}:{4}:{5}:{6}", input.TextMode,
				input.DisplayFormat.IsEnabled, input.DisplayFormat.Format, input.EditFormat.IsEnabled, input.EditFormat.Type,
				input.EditFormat.Format, input.EditFormat.MaskInfo.MaskExpression));
			Assert.True(input.ReadOnly);
		}

		[Fact]
		public void Wizard_BreadcrumbJumpsBackToAnEarlierPage()
		{
			WebInputWizard wizard = new WebInputWizard(new WebInput());
			string pageAfterJump = null, linksAfterJump = null;
			RunModal(wizard, delegate
			{
				Panel panel = Field<Panel>(wizard, "pnlSubWizard");
				((RadioButton)panel.Controls[0].Controls["nRdoNumericInput"]).Checked = true;
				Button next = Field<Button>(wizard, "nNext");
				while (next.Enabled)
					next.PerformClick();
				NavigateLinkControl links = Field<NavigateLinkControl>(wizard, "navigateLinkControl");
				Control numberLink = Field<FlowLayoutPanel>(links, "flowLayoutPanel").Controls[2];
				// OnClick is protected, so it is invoked by reflection to raise the breadcrumb
				// link's Click as a user click would.
				typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(numberLink, new object[] { EventArgs.Empty });
				pageAfterJump = panel.Controls[0].GetType().Name;
				linksAfterJump = links.FullLinkName;
				Field<Button>(wizard, "nCancel").PerformClick();
			});
			Assert.Equal("NumberSubWizard", pageAfterJump);
			// The jump also cuts the breadcrumb back to the page jumped to.
			Assert.Equal("Input Type>Number", linksAfterJump);
		}

		[Fact]
		public void Wizard_RejectedFinishKeepsWizardOpenAndControlUnchanged()
		{
			WebInput input = new WebInput();
			WebInputWizard wizard = new WebInputWizard(input);
			List<string> messages = new List<string>();
			DialogResult afterFinish = DialogResult.OK;
			bool displayFormatAfterFinish = true;
			string stateAfterRefusal = null;
			// Fetched outside RunModal so both delegates share the same panel.
			Panel panel = Field<Panel>(wizard, "pnlSubWizard");
			DialogResult result = RunModal(wizard, delegate
			{
				((RadioButton)panel.Controls[0].Controls["nRdoDateTimeFreeInput"]).Checked = true;
				Field<Button>(wizard, "nNext").PerformClick();
				// The page's custom format is left empty: Finish doesn't check the page, CheckConstrains refuses.
				Field<Button>(wizard, "nFinish").PerformClick();
				// None means the refused Finish left the wizard open; the control is read right
				// after.
				afterFinish = wizard.DialogResult;
				displayFormatAfterFinish = input.DisplayFormat.IsEnabled;
			}, messages, delegate
			{
				stateAfterRefusal = wizard.Visible + ":" + panel.Controls[0].GetType().Name;
				((RadioButton)panel.Controls[0].Controls["nRdoSimpleLongDateUS"]).Checked = true;
				Field<Button>(wizard, "nFinish").PerformClick();
			});
			Assert.Equal(DialogResult.None, afterFinish);
			Assert.Equal(new[] { "Web Input Wizard constraint violation" }, messages);
			Assert.False(displayFormatAfterFinish);
			// Still open on the page; Finish with a format picked applies it.
			Assert.Equal("True:DateTimeFreeInputSubWizard", stateAfterRefusal);
			Assert.Equal(DialogResult.OK, result);
			Assert.True(input.DisplayFormat.IsEnabled);
			Assert.Equal("MM/dd/yyyy", input.DisplayFormat.Format);
		}
	}
}
