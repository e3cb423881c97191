/*
 * A list of ThemeLocation items. FindByLocationName returns the first item whose Name equals the
 * argument under ordinal, case-sensitive comparison, or null when none matches, including when the
 * list is empty.
 */
using System;
using System.Collections.Generic;

namespace StyleEditorClassLib
{
    [Serializable]
    public class ThemeLocations:List<ThemeLocation>
    {
        public ThemeLocations()
        {
        }

        public ThemeLocations(int capacity) : base(capacity)
        {
        }

        public ThemeLocations(IEnumerable<ThemeLocation> collection) : base(collection)
        {
        }

        public ThemeLocation FindByLocationName(string locationName)
        {
            foreach (ThemeLocation s in this)
                if (string.Equals(s.Name, locationName)) return s;
            return null;
        }
    }
}
