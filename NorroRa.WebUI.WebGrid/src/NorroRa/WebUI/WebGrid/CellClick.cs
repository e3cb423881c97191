namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the action of a cell click.
	/// </summary>
	public enum CellClick
	{
		/// <remarks/>
		NotSet,
		/// <remarks/>
		RowSelect
	}
}
