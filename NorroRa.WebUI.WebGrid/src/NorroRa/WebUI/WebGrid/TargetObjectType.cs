namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Returns an object type to which a event refers.
	/// </summary>
	public enum TargetObjectType
	{
		/// <remarks/>
		Row,
		/// <remarks/>
		Cell,
	}
}
