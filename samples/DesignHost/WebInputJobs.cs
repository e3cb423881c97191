// Design-host jobs of the WebInput dialogs (001 designer, 003 wizard):
//   mono DesignHost.exe WebInput designer [preset]   opens the designer dialog on a sited WebInput;
//                                                      with a preset name (Mode tab list) it picks it, clicks OK
//   mono DesignHost.exe WebInput wizard [type]        opens the wizard; with an input type (SimpleInput, PasswordInput,
//                                                      DateTimeFreeInput, MaskedDatetimeInput, NumericInput, MaskedInput)
//                                                      it picks it, walks Next through every page and clicks Finish
// Either way the WebInput's settings are printed after the dialog closes.
using System;
using System.Reflection;
using System.Windows.Forms;
using NorroRa.WebUI.WebControls;
using NorroRa.WebUI.WebControls.WebInputDesigner;
using NorroRa.WebUI.WebControls.WebInputWizard;

namespace DesignHost
{
	public static class WebInputJobs
	{
		public static int Run(string[] args)
		{
			if (args.Length == 0 || (args[0] != "designer" && args[0] != "wizard"))
			{
				Console.Error.WriteLine("usage: DesignHost.exe WebInput designer [preset] | wizard [input type]");
				return 2;
			}
			DesignSurfaceHost host = new DesignSurfaceHost();
			WebInput input = host.Create<WebInput>("WebInput1");
			string choice = args.Length > 1 ? args[1] : null;
			Form form;
			if (args[0] == "designer")
			{
				WebInputDesigner designer = new WebInputDesigner(input);
				if (choice != null)
					designer.Shown += delegate { PickPreset(designer, choice); };
				form = designer;
			}
			else
			{
				WebInputWizard wizard = new WebInputWizard(input);
				if (choice != null)
					wizard.Shown += delegate { WalkWizard(wizard, choice); };
				form = wizard;
			}
			DialogResult result = form.ShowDialog();
			Console.WriteLine("dialog: " + result);
			Console.WriteLine(Describe(input));
			return 0;
		}

		/// <summary>The settings the dialogs edit, one line.</summary>
		public static string Describe(WebInput input)
		{
			return string.Format("TextMode={0} DisplayFormat={1}:{2}:{3} EditFormat={4}:{5}:{6}:{7} HighLight={8}:{9} DateTimeEditor={10} CalculatorEditor={11} Culture={12}",
				input.TextMode, input.DisplayFormat.IsEnabled, input.DisplayFormat.Type, input.DisplayFormat.Format,
				input.EditFormat.IsEnabled, input.EditFormat.Type, input.EditFormat.Format, input.EditFormat.MaskInfo.MaskExpression,
				input.HighLight.IsEnabled, input.HighLight.Type, input.DateTimeEditor.IsEnabled, input.CalculatorEditor.IsEnabled,
				input.CultureInfo.CultureName);
		}

		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		private static void PickPreset(WebInputDesigner designer, string preset)
		{
			Field<TabControl>(designer, "nTabControl1").SelectedIndex = 1;
			ComboBox presets = Field<ComboBox>(designer, "cboPredefinedFormat");
			presets.SelectedIndex = presets.FindStringExact(preset);
			Field<Button>(designer, "btnOK").PerformClick();
		}

		private static void WalkWizard(WebInputWizard wizard, string inputType)
		{
			Panel pages = Field<Panel>(wizard, "pnlSubWizard");
			((RadioButton)pages.Controls[0].Controls["nRdo" + inputType]).Checked = true;
			Button next = Field<Button>(wizard, "nNext");
			while (next.Enabled)
			{
				// A page left on its custom choice with an empty box is refused: take its first preset.
				RadioButton custom = pages.Controls[0].Controls["nRdoCustomFormat"] as RadioButton;
				if (custom != null && custom.Checked)
					((RadioButton)(pages.Controls[0].Controls["nRdoSimpleLongDateUS"] ?? pages.Controls[0].Controls["nRdoPhoneNumber"])).Checked = true;
				next.PerformClick();
				Console.WriteLine("page: " + pages.Controls[0].GetType().Name);
			}
			Field<Button>(wizard, "nFinish").PerformClick();
		}
	}
}
