namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies the type of the children of a node.
	/// </summary>
	public enum ChildrenType
	{
		/// <remarks/>
		Collection
	}
}
