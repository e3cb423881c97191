using System;
using System.Collections.Generic;

namespace StyleEditorClassLib
{
	/// <summary>
	/// A strongly-typed collection of <see cref="ThemeGroup"/> objects.
	/// </summary>
	[Serializable]
	public class ThemeGroups : List<ThemeGroup>
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public ThemeGroups() : base() { }

		/// <summary>
		/// Alternative constructor.
		/// </summary>
		/// <param name="capacity">The integer size of the initial capacity of this instance.</param>
		public ThemeGroups(int capacity) : base(capacity) { }

		/// <summary>
		/// Alternative constructor.
		/// </summary>
		/// <param name="collection">A ThemeGroup collection.</param>
		public ThemeGroups(IEnumerable<ThemeGroup> collection) : base(collection) { }

        /// <summary>
        /// Finds a group within this collection by its name.
        /// </summary>
        /// <param name="name">the name of the group to find.</param>
        /// <returns>The group if found; otherwise, null.</returns>
        public ThemeGroup FindByName(string name)
        {
            // Returns the first match in list order, so with duplicate names the later groups are
            // never found; the comparison is ordinal and case-sensitive, and a null name matches
            // no group.
            foreach (ThemeGroup grp in this)
                if (grp.Name != null && grp.Name.Equals(name))
                    return grp;
            return null;
        }
	}
}
