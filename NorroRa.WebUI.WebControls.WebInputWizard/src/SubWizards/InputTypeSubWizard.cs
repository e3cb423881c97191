using System;
using System.Drawing;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;

namespace NorroRa.WebUI.WebControls.WebInputWizard.SubWizards
{
	/// <summary>
	/// First wizard page: the kind of input the WebInput is set up for. It shows the kind the
	/// original control has now and raises InputTypeChanged whenever the choice changes.
	/// </summary>
	public class InputTypeSubWizard : System.Windows.Forms.UserControl, IWebInputSubWizard
	{
		/// <summary>One of SimpleInput, PasswordInput, DateTimeFreeInput, MaskedDatetimeInput, NumericInput, MaskedInput.</summary>
		internal string inputType;
		internal WebInput webInput;

		private NRadioButton nRdoSimpleInput;
		private NRadioButton nRdoPasswordInput;
		private NRadioButton nRdoDateTimeFreeInput;
		private NRadioButton nRdoMaskedDatetimeInput;
		private NRadioButton nRdoNumericInput;
		private NRadioButton nRdoMaskedInput;

		public event EventHandler InputTypeChanged;

		public InputTypeSubWizard()
		{
			InitializeComponent();
		}

		/// <summary>Checks the kind the control is set up for: SetWebInputState read backwards.</summary>
		public void RefreshDisplay()
		{
			// SimpleInput is the answer when there is no control, or when no format matches.
			string type = "SimpleInput";
			if (webInput != null)
			{
				// The checks run in this order: password first, then display format, then edit
				// format. A display format other than DateTime counts as NumericInput.
				if (webInput.TextMode == System.Web.UI.WebControls.TextBoxMode.Password)
					type = "PasswordInput";
				else if (webInput.DisplayFormat.IsEnabled)
					type = webInput.DisplayFormat.Type == FormatType.DateTime ? "DateTimeFreeInput" : "NumericInput";
				else if (webInput.EditFormat.IsEnabled)
				{
					// Any other mask type leaves SimpleInput.
					switch (webInput.EditFormat.Type)
					{
						case MaskType.DateTime: type = "MaskedDatetimeInput"; break;
						case MaskType.Numeric: type = "NumericInput"; break;
						case MaskType.Mask: type = "MaskedInput"; break;
					}
				}
			}
			inputType = type;
			// The button is found by name, so each type string must match the name given in
			// AddInputType, e.g. "nRdo" + "MaskedInput".
			NRadioButton radioButton = (NRadioButton)Controls["nRdo" + type];
			// Checking an already checked button raises no CheckedChanged, so the event is raised
			// by hand and listeners still rebuild their pages.
			if (radioButton.Checked)
				OnInputTypeChanged(radioButton, EventArgs.Empty);
			else
				radioButton.Checked = true;
		}

		public void UpdateValues()
		{
			string name = CommonSubWizardMethods.GetCheckedRadioButtonName(Controls);
			// Strips the prefix: "nRdoMaskedInput" gives "MaskedInput". With nothing checked, the
			// old value stays.
			if (name != null)
				inputType = name.Substring("nRdo".Length);
		}

		public bool IsValid()
		{
			return true;
		}

		private void OnInputTypeChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires for the button losing the check as well. Only the newly checked
			// one raises the event, so it fires once per change.
			if (((RadioButton)sender).Checked && InputTypeChanged != null)
				InputTypeChanged(this, EventArgs.Empty);
		}

		private NRadioButton AddInputType(string type, string text, string description, int top)
		{
			NRadioButton radioButton = CommonSubWizardMethods.NewRadioButton("nRdo" + type, text, 37, top);
			radioButton.CheckedChanged += new EventHandler(OnInputTypeChanged);
			Label label = new Label();
			label.AutoSize = true;
			label.ForeColor = Color.Black;
			label.Location = new Point(251, top + 2);
			label.Text = description;
			Controls.Add(radioButton);
			Controls.Add(label);
			return radioButton;
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			CommonSubWizardMethods.AddPageHeader(this, "Input Type", "What kind of input do you want?");
			nRdoSimpleInput = AddInputType("SimpleInput", "Text", "Plain text input.", 63);
			nRdoPasswordInput = AddInputType("PasswordInput", "Password", "Text input that hides what is typed.", 90);
			nRdoDateTimeFreeInput = AddInputType("DateTimeFreeInput", "Date Time (free input)", "A date or time typed freely, shown in a format.", 117);
			nRdoMaskedDatetimeInput = AddInputType("MaskedDatetimeInput", "Masked Date Time", "A date or time typed into a mask.", 144);
			nRdoNumericInput = AddInputType("NumericInput", "Number", "A number shown or typed in a number format.", 171);
			nRdoMaskedInput = AddInputType("MaskedInput", "Masked Text", "Text typed into a mask, such as a phone number.", 198);
			CommonSubWizardMethods.AddHints(this, "Pick the kind of input; the next pages then ask for the settings that kind needs. Text and Password can be finished right away.", 240);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Name = "InputTypeSubWizard";
			Size = new Size(745, 668);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
