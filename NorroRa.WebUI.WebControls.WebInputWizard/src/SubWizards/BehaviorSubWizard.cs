using System.Drawing;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;

namespace NorroRa.WebUI.WebControls.WebInputWizard.SubWizards
{
	/// <summary>Wizard page for the behaviour flags common to the formatted input kinds.</summary>
	public class BehaviorSubWizard : UserControl, IWebInputSubWizard
	{
		/// <summary>
		/// These fields hold the page state between RefreshDisplay and UpdateValues.
		/// </summary>
		internal bool emptyAsNull;
		internal bool nullable;
		internal bool readOnly;
		internal InitialSelection initialSelection;

		private RadioButtonGroupUserControl rbgEmptyAsNull;
		private RadioButtonGroupUserControl rbgNullable;
		private RadioButtonGroupUserControl rbgReadOnly;
		private NComboBox nCmbInitialSelection;

		public BehaviorSubWizard()
		{
			InitializeComponent();
		}

		public void RefreshDisplay()
		{
			rbgEmptyAsNull.Value = emptyAsNull;
			rbgNullable.Value = nullable;
			rbgReadOnly.Value = readOnly;
			nCmbInitialSelection.SelectedItem = initialSelection;
		}

		public void UpdateValues()
		{
			emptyAsNull = rbgEmptyAsNull.Value;
			nullable = rbgNullable.Value;
			readOnly = rbgReadOnly.Value;
			// The cast needs an item selected, which RefreshDisplay ensures.
			initialSelection = (InitialSelection)nCmbInitialSelection.SelectedItem;
		}

		public bool IsValid()
		{
			// The page has only flags and a fixed list, so there is nothing to check.
			return true;
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			rbgEmptyAsNull = new RadioButtonGroupUserControl("An empty input gives a null value.", "An empty input gives an empty string.");
			rbgNullable = new RadioButtonGroupUserControl("The value may be left empty.", "A value must be entered.");
			rbgReadOnly = new RadioButtonGroupUserControl("The value can't be changed.", "The value can be changed.");
			nCmbInitialSelection = CommonSubWizardMethods.NewEnumComboBox("nCmbInitialSelection", typeof(InitialSelection));
			CommonSubWizardMethods.AddPageHeader(this, "Behavior", "Configure how the input behaves");
			CommonSubWizardMethods.AddOption(this, "Empty as null :", rbgEmptyAsNull, 37, 63);
			CommonSubWizardMethods.AddOption(this, "Nullable :", rbgNullable, 37, 90);
			CommonSubWizardMethods.AddOption(this, "Read only :", rbgReadOnly, 37, 117);
			CommonSubWizardMethods.AddOption(this, "Initial selection :", nCmbInitialSelection, 37, 144);
			CommonSubWizardMethods.AddHints(this, "Initial selection decides where the caret goes, or what is selected, when the input gets the focus.", 190);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Name = "BehaviorSubWizard";
			Size = new Size(745, 668);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
