using System.Collections.Generic;

namespace StyleEditorClassLib
{
    /// <summary>
    /// A strongly-typed collection of <see cref="StyleSheet"/>
    /// </summary>
	[System.Serializable]
	public class StyleSheets : List<StyleSheet>
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
        public StyleSheets() : base() { }

		/// <summary>
		/// Alternate constructor.
		/// </summary>
		/// <param name="capacity">The integer size of the initial capacity of this instance.</param>
        public StyleSheets(int capacity) : base(capacity) { }

		/// <summary>
		/// Alternative constructor.
		/// </summary>
		/// <param name="collection">a StyleSheets collection</param>
        public StyleSheets(IEnumerable<StyleSheet> collection) : base(collection) { }
	}
}
