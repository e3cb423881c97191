using System.Drawing;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;

namespace NorroRa.WebUI.WebControls.WebInputWizard.SubWizards
{
	/// <summary>Wizard page for the behaviour of plain text and password input.</summary>
	public class BehaviorFullSubWizard : UserControl, IWebInputSubWizard
	{
		internal bool emptyAsNull;
		internal bool nullable;
		internal bool readOnly;
		internal bool numericInput;
		internal int maxLength;
		internal NorroRa.WebUI.WebControls.CharacterCasing characterCasing;
		internal InitialSelection initialSelection;

		private RadioButtonGroupUserControl rbgEmptyAsNull;
		private RadioButtonGroupUserControl rbgNullable;
		private RadioButtonGroupUserControl rbgReadOnly;
		private RadioButtonGroupUserControl rbgNumericInput;
		private NTextBox nTxtMaxLength;
		private NComboBox nCmbCharacterCasing;
		private NComboBox nCmbInitialSelection;

		public BehaviorFullSubWizard()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Copies the fields into the controls. UpdateValues is the reverse.
		/// </summary>
		public void RefreshDisplay()
		{
			rbgEmptyAsNull.Value = emptyAsNull;
			rbgNullable.Value = nullable;
			rbgReadOnly.Value = readOnly;
			rbgNumericInput.Value = numericInput;
			nTxtMaxLength.Text = maxLength.ToString();
			nCmbCharacterCasing.SelectedItem = characterCasing;
			nCmbInitialSelection.SelectedItem = initialSelection;
		}

		public void UpdateValues()
		{
			emptyAsNull = rbgEmptyAsNull.Value;
			nullable = rbgNullable.Value;
			readOnly = rbgReadOnly.Value;
			numericInput = rbgNumericInput.Value;
			// A failed parse leaves maxLength at 0, which means no limit. IsValid is what rejects
			// text that isn't a number.
			int.TryParse(nTxtMaxLength.Text, out maxLength);
			// Unboxing needs a selected item. RefreshDisplay always selects the current value.
			characterCasing = (NorroRa.WebUI.WebControls.CharacterCasing)nCmbCharacterCasing.SelectedItem;
			initialSelection = (InitialSelection)nCmbInitialSelection.SelectedItem;
		}

		/// <summary>The maximum length must be a whole number, 0 (no limit) or more.</summary>
		public bool IsValid()
		{
			int value;
			if (!CommonSubWizardMethods.TryReadInt(nTxtMaxLength, "Max length", out value))
				return false;
			// Zero passes, since 0 means no limit. Only negatives are refused.
			if (value < 0)
			{
				MessageBox.Show("Max length cannot be negative", "Warning", MessageBoxButtons.OK);
				return false;
			}
			return true;
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			rbgEmptyAsNull = new RadioButtonGroupUserControl("An empty input gives a null value.", "An empty input gives an empty string.");
			rbgNullable = new RadioButtonGroupUserControl("The value may be left empty.", "A value must be entered.");
			rbgReadOnly = new RadioButtonGroupUserControl("The value can't be changed.", "The value can be changed.");
			rbgNumericInput = new RadioButtonGroupUserControl("Only digits can be typed.", "Any character can be typed.");
			nTxtMaxLength = CommonSubWizardMethods.NewTextBox("nTxtMaxLength", true);
			nCmbCharacterCasing = CommonSubWizardMethods.NewEnumComboBox("nCmbCharacterCasing", typeof(NorroRa.WebUI.WebControls.CharacterCasing));
			nCmbInitialSelection = CommonSubWizardMethods.NewEnumComboBox("nCmbInitialSelection", typeof(InitialSelection));
			CommonSubWizardMethods.AddPageHeader(this, "Behavior", "Configure how the input behaves");
			CommonSubWizardMethods.AddOption(this, "Empty as null :", rbgEmptyAsNull, 37, 63);
			CommonSubWizardMethods.AddOption(this, "Nullable :", rbgNullable, 37, 90);
			CommonSubWizardMethods.AddOption(this, "Read only :", rbgReadOnly, 37, 117);
			CommonSubWizardMethods.AddOption(this, "Numeric input :", rbgNumericInput, 37, 144);
			CommonSubWizardMethods.AddOption(this, "Max length :", nTxtMaxLength, 37, 171);
			CommonSubWizardMethods.AddOption(this, "Character casing :", nCmbCharacterCasing, 37, 198);
			CommonSubWizardMethods.AddOption(this, "Initial selection :", nCmbInitialSelection, 37, 225);
			CommonSubWizardMethods.AddHints(this, "Max length 0 means no limit. Character casing turns what is typed into upper or lower case.", 270);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Name = "BehaviorFullSubWizard";
			Size = new Size(745, 668);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
