namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the filter operator of a column.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(EnumAliasConverter))]
	public enum ColumnFilterType
	{
		/// <remarks/>
		NotSet,
		/// <remarks/>
		EqualTo,
		/// <remarks/>
		NotEqualTo,
		/// <remarks/>
		GreaterThan,
		/// <remarks/>
		GreaterThanOrEqualTo,
		/// <remarks/>
		LessThan,
		/// <remarks/>
		LessThanOrEqualTo,
		/// <remarks/>
		Like,
		/// <remarks/>
		NotLike,
		/// <remarks/>
		Between,
		/// <remarks/>
		NotBetween,
		/// <remarks/>
		IsNull,
		/// <remarks/>
		NotIsNull,
		/// <remarks/>
		IsEmpty,
		/// <remarks/>
		NotIsEmpty,
		/// <remarks/>
		NoFilter = NotSet
	}
}
