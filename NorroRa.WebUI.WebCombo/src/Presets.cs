namespace NorroRa.WebUI.WebCombo
{
	using System.Drawing;

	/// <summary>
	/// Preset styles of the WebCombo layout.
	/// </summary>
	internal static class Presets
	{
		/// <summary>
		/// In MultipleColumns mode, gives the column headers and the selected row their default
		/// look; these styles are overwritten.
		/// </summary>
		internal static void ApplyDefaultMulticolumnsStyle(LayoutSet layout)
		{
			if (layout.ComboMode != Mode.MultipleColumns)
				return;
			layout.HeaderStyle.BackColor = SystemColors.Control;
			layout.HeaderStyle.Font.Bold = true;
			layout.SelectedRowStyle.BackColor = SystemColors.Highlight;
			layout.SelectedRowStyle.ForeColor = SystemColors.HighlightText;
		}
	}
}
