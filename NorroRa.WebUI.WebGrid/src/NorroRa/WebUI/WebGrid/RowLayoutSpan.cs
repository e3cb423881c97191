namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies how a row layout cell is spanned.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(EnumAliasConverter))]
	public enum RowLayoutSpan
	{
		/// <remarks/>
		None,
		/// <remarks/>
		Row,
		/// <remarks/>
		Column,
		/// <remarks/>
		No = None
	}
}
