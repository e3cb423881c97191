namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies how rows are grouped by a column value.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(EnumAliasConverter))]
	public enum GroupInterval
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		Value,
		/// <remarks/>
		Text,
		/// <remarks/>
		Alphabetical,
		/// <remarks/>
		Date,
		/// <remarks/>
		Day,
		/// <remarks/>
		Month,
		/// <remarks/>
		Year,
		/// <remarks/>
		Quarterly,
		/// <remarks/>
		ShortTime,
		/// <remarks/>
		Hour,
		/// <remarks/>
		Minute,
		/// <remarks/>
		NamedPeriod,
		/// <remarks/>
		Custom,
		/// <remarks/>
		None = Default,
		/// <remarks/>
		Quarter = Quarterly,
		/// <remarks/>
		Time = ShortTime
	}
}
