namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the aggregate function of a column footer.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(EnumAliasConverter))]
	public enum AggregateFunctions
	{
		/// <remarks/>
		None,
		/// <remarks/>
		Sum,
		/// <remarks/>
		Count,
		/// <remarks/>
		Min,
		/// <remarks/>
		Max,
		/// <remarks/>
		Average,
		/// <remarks/>
		Custom,
		/// <remarks/>
		Avg = Average
	}
}
