namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies where a custom editor is kept.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(EnumAliasConverter))]
	public enum PersistenceType
	{
		/// <remarks/>
		GridLevel,
		/// <remarks/>
		DesignerLevel,
		/// <remarks/>
		ClientLevel,
		/// <remarks/>
		ControlLevel = GridLevel,
		None
	}
}
