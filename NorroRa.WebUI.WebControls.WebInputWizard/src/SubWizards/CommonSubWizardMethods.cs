using System;
using System.Drawing;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;

namespace NorroRa.WebUI.WebControls.WebInputWizard.SubWizards
{
	/// <summary>
	/// Helpers the wizard pages share: culture combo selection, finding the checked radio button and
	/// the common page layout (title, rule, option rows, hints box).
	/// </summary>
	internal static class CommonSubWizardMethods
	{
		internal const ColorScheme WizardColorScheme = (ColorScheme)27;

		/// <summary>
		/// Selects the culture item whose text is fullName. An unknown or null name keeps the current
		/// selection, or selects the first item when there is none, so a culture is always selected.
		/// </summary>
		internal static void RefreshCultureInfo(NComboBox comboBox, string fullName)
		{
			for (int i = 0; i < comboBox.Items.Count; i++)
			{
				if (comboBox.Items[i].Text == fullName)
				{
					comboBox.SelectedIndex = i;
					return;
				}
			}
			if (comboBox.SelectedIndex < 0 && comboBox.Items.Count > 0)
			{
				comboBox.SelectedIndex = 0;
			}
		}

		/// <summary>The Name of the checked NRadioButton among the controls, or null.</summary>
		internal static string GetCheckedRadioButtonName(Control.ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				NRadioButton radioButton = control as NRadioButton;
				if (radioButton != null && radioButton.Checked)
				{
					return radioButton.Name;
				}
			}
			return null;
		}

		/// <summary>The 12.25pt title, the 9.25pt subtitle and the 1px black rule under them.</summary>
		internal static void AddPageHeader(Control page, string title, string subtitle)
		{
			Label titleLabel = new Label();
			titleLabel.Font = new Font("Segoe UI", 12.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			titleLabel.Location = new Point(33, 0);
			titleLabel.Size = new Size(694, 20);
			titleLabel.Text = title;
			Label subtitleLabel = new Label();
			subtitleLabel.Font = new Font("Segoe UI", 9.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			subtitleLabel.ForeColor = Color.Black;
			subtitleLabel.Location = new Point(33, 23);
			subtitleLabel.Size = new Size(694, 20);
			subtitleLabel.Text = subtitle;
			Label rule = new Label();
			rule.BackColor = Color.Black;
			rule.Location = new Point(36, 43);
			rule.Size = new Size(697, 1);
			page.Controls.Add(titleLabel);
			page.Controls.Add(subtitleLabel);
			page.Controls.Add(rule);
		}

		/// <summary>One option row: its caption at the left, its input control beside it.</summary>
		internal static void AddOption(Control parent, string caption, Control input, int left, int top)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.BackColor = Color.Transparent;
			label.ForeColor = Color.Black;
			label.Location = new Point(left, top + 3);
			label.Text = caption;
			input.Location = new Point(left + 220, top);
			if (input is TextBox || input is ComboBox)
			{
				input.Width = 212;
			}
			parent.Controls.Add(label);
			parent.Controls.Add(input);
		}

		/// <summary>The "Hints" group box at the bottom of a page.</summary>
		internal static void AddHints(Control page, string hints, int top)
		{
			NGroupBox groupBox = new NGroupBox();
			groupBox.Location = new Point(37, top);
			groupBox.Palette.Scheme = WizardColorScheme;
			groupBox.Size = new Size(694, 120);
			groupBox.Text = "Hints";
			Label label = new Label();
			label.BackColor = Color.Transparent;
			label.Dock = DockStyle.Fill;
			label.ForeColor = Color.Black;
			label.Text = hints;
			groupBox.Controls.Add(label);
			page.Controls.Add(groupBox);
		}

		internal static NTextBox NewTextBox(string name, bool int32)
		{
			NTextBox textBox = new NTextBox();
			textBox.Name = name;
			textBox.Palette.Scheme = WizardColorScheme;
			if (int32)
			{
				textBox.InputMode = TextBoxInputMode.Int32;
			}
			return textBox;
		}

		internal static NComboBox NewEnumComboBox(string name, Type enumType)
		{
			NComboBox comboBox = new NComboBox();
			comboBox.Name = name;
			comboBox.Palette.Scheme = WizardColorScheme;
			comboBox.FillFromEnum(enumType);
			return comboBox;
		}

		internal static NRadioButton NewRadioButton(string name, string text, int left, int top)
		{
			NRadioButton radioButton = new NRadioButton();
			radioButton.AutoSize = true;
			radioButton.Location = new Point(left, top);
			radioButton.Name = name;
			radioButton.Palette.Scheme = WizardColorScheme;
			radioButton.Text = text;
			return radioButton;
		}

		/// <summary>Parses an int field of a page; shows a warning and returns false when it isn't one.</summary>
		internal static bool TryReadInt(NTextBox textBox, string caption, out int value)
		{
			if (int.TryParse(textBox.Text, out value))
			{
				return true;
			}
			MessageBox.Show(caption + " must be a whole number", "Warning", MessageBoxButtons.OK);
			textBox.Focus();
			return false;
		}
	}
}
