using System;
using System.Collections.Generic;

namespace StyleEditorClassLib
{
    [Serializable]
    public class ISComponents : List<Component>
    {
        public ISComponents()
        {
        }

        public ISComponents(int capacity) : base(capacity)
        {
        }

        public ISComponents(IEnumerable<Component> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Finds Component by type.
        /// </summary>
        /// <param name="type">Type of the Component</param>
        /// <returns>Component</returns>
        public Component FindByType(string type)
        {
            // Returns the first match only, using an ordinal case-sensitive comparison.
            foreach (Component component in this)
                if (string.Equals(component.Type, type))
                    return component;

            // Null when nothing matches; callers must check for it.
            return null;
        }
    }
}
