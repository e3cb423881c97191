using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>
	/// Asks for the culture and description of a new language file. The culture list shows each
	/// specific culture's name (the combo's Text) and holds its code (the combo's SelectedValue).
	/// </summary>
	public class AddNewLanguage : Form
	{
		internal ComboBox _cultureComboBox = new ComboBox();
		internal TextBox _descText = new TextBox();

		public AddNewLanguage()
		{
			Text = "Add New Language";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(360, 110);

			DataTable cultures = new DataTable();
			cultures.Columns.Add("Name");
			cultures.Columns.Add("Culture");
			// Only specific cultures, such as "en-US", are listed; neutral ones like "en" are not.
			CultureInfo[] infos = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
			// Ordinal comparison of English names keeps the order the same whatever the machine's
			// current culture.
			Array.Sort(infos, delegate (CultureInfo a, CultureInfo b) { return string.Compare(a.EnglishName, b.EnglishName, StringComparison.Ordinal); });
			foreach (CultureInfo ci in infos)
				cultures.Rows.Add(ci.EnglishName, ci.Name);
			// DropDownList lets the user pick only a listed culture; no free text can be typed.
			_cultureComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			_cultureComboBox.DisplayMember = "Name";
			_cultureComboBox.ValueMember = "Culture";
			_cultureComboBox.DataSource = cultures;
			_cultureComboBox.SetBounds(90, 12, 258, 21);
			_descText.SetBounds(90, 42, 258, 21);

			Label cultureLabel = new Label();
			cultureLabel.Text = "Culture";
			cultureLabel.SetBounds(12, 15, 75, 18);
			Label descLabel = new Label();
			descLabel.Text = "Description";
			descLabel.SetBounds(12, 45, 75, 18);

			Button ok = new Button();
			ok.Text = "OK";
			// With DialogResult set on the buttons, a click closes the modal dialog with that
			// result, so no click handlers are needed.
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(192, 76, 75, 23);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(273, 76, 75, 23);
			AcceptButton = ok;
			CancelButton = cancel;

			Controls.AddRange(new Control[] { cultureLabel, _cultureComboBox, descLabel, _descText, ok, cancel });
		}
	}
}
