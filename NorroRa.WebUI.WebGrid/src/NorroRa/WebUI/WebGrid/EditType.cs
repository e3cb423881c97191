namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the edit type of a column.
	/// </summary>
	public enum EditType
	{
		/// <remarks/>
		NoEdit,
		/// <remarks/>
		TextBox,
		/// <remarks/>
		MultilineTextbox,
		/// <remarks/>
		Checkbox,
		/// <remarks/>
		DropdownList,
		/// <remarks/>
		CalendarCombo,
		/// <remarks/>
		CalendarDropdown,
		/// <remarks/>
		WebComboNET,
		/// <remarks/>
		Custom
	}
}
