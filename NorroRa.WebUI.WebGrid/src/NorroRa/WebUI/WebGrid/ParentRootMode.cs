namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies how the root rows of a self-referencing table are found.
	/// </summary>
	public enum ParentRootMode
	{
		/// <remarks/>
		Default,
		/// <remarks/>
		UseParentRootValue,
		/// <remarks/>
		SelfReferencingNode
	}
}
