/*
 * A list of Control items. FindByID returns the first control whose ID equals the argument under
 * ordinal, case-sensitive comparison, or null.
 */
using System;
using System.Collections.Generic;

namespace StyleEditorClassLib
{
    [Serializable]
    public class Controls:List<Control>
    {
        public Controls()
        {
        }

        public Controls(int capacity) : base(capacity)
        {
        }

        public Controls(IEnumerable<Control> collection) : base(collection)
        {
        }

        public Control FindByID(string id)
        {
            foreach (Control s in this)
                if (string.Equals(s.ID, id)) return s;
            return null;
        }
    }
}
