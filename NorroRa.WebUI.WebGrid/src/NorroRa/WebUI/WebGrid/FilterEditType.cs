namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the filter editor of a column.
	/// </summary>
	public enum FilterEditType
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		SameAsEditType,
		/// <remarks/>
		Checkbox,
		/// <remarks/>
		DropdownList,
		/// <remarks/>
		CalendarCombo
	}
}
