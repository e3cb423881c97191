using System;
using System.ComponentModel;

namespace StyleEditorClassLib
{
    /// <summary>
    /// Represents a theme group.
    /// </summary>
    [Serializable()]
    [DefaultProperty("Name")]
    public class ThemeGroup
    {
        /// <summary>
        /// Private members.
        /// </summary>
        private string _name;
        /// <summary>
        /// Holds a group name rather than a ThemeGroup reference, so inheritance is resolved by
        /// name lookup, for example through ThemeGroups.FindByName, and an empty string means no
        /// parent.
        /// </summary>
        private string _baseGroup;
        private bool _isDefault;
        /// <summary>
        /// Every constructor except the five-argument one creates empty collections, so instances
        /// built that way never start with null Components or Pages.
        /// </summary>
        private ISComponents _components;
        private Pages _pages;

        /// <summary>
        /// The name of the group.
        /// </summary>
        [Description("The name of the group.")]
        [DefaultValue(typeof(string))]
        public string Name
        {
            // Only the one-argument and five-argument constructors can store null here, and
            // ThemeGroups.FindByName would then throw when it reaches this group.
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The base (parent) group.
        /// </summary>
        [Description("The base/parent group from which this group inherits.")]
        [DefaultValue("")]
        public string BaseGroup
        {
            // Nothing here checks that the named parent exists or that the chain of parents has no
            // cycle.
            get { return _baseGroup; }
            set { _baseGroup = value; }
        }

        /// <summary>
        /// The status of this group as the default group.
        /// </summary>
        [Description("Specifies whether this group is the default group.")]
        [DefaultValue(false)]
        public bool IsDefault
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }

        /// <summary>
        /// The components of this group.
        /// </summary>
        [Browsable(false)]
        [Description("The collection of components within this group.")]
        [DefaultValue(typeof(Component))]
        public ISComponents Components
        {
            // Hidden from the property grid by Browsable(false), so this collection is edited
            // elsewhere and not as a grid row.
            get { return _components; }
            set { _components = value; }
        }

        /// <summary>
        /// The pages of this group.
        /// </summary>
        [Description("The collection of pages within this group.")]
        [DefaultValue(typeof(Page))]
        [Browsable(false)]
        public Pages Pages
        {
            get { return _pages; }
            set { _pages = value; }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ThemeGroup()
        {
            // Matches the DefaultValue attributes on BaseGroup and IsDefault, so the property grid
            // shows these fresh values as defaults rather than as changes.
            _name = "";
            _baseGroup = "";
            _isDefault = false;
            _components = new ISComponents();
            _pages = new Pages();
        }

        /// <summary>
        /// Alternate constructor.
        /// </summary>
        /// <param name="name">The name of the group.</param>
        public ThemeGroup(string name)
        {
            _name = name;
            _baseGroup = "";
            _isDefault = false;
            _components = new ISComponents();
            _pages = new Pages();
        }

        /// <summary>
        /// Alternate constructor.
        /// </summary>
        /// <param name="name">The name of the group.</param>
        /// <param name="baseGroup">The base/parent group name.</param>
        /// <param name="isDefault">The default group status.</param>        
        public ThemeGroup(string name,string baseGroup,bool isDefault)
        {
            _name = name;
            _baseGroup = baseGroup;
            _isDefault = isDefault;
            _components = new ISComponents();
            _pages = new Pages();
        }

        /// <summary>
        /// Alternat eocnstructor.
        /// </summary>
        /// <param name="name">The name of the group.</param>
        /// <param name="baseGroup">The base/parent group name.</param>
        /// <param name="isDefault">The default group status.</param>
        /// <param name="components">The collection of components.</param>
        /// <param name="pages">The collection of pages.</param>
        public ThemeGroup(string name, string baseGroup, bool isDefault, ISComponents components, Pages pages)
        {
            _name = name;
            _baseGroup = baseGroup;
            _isDefault = isDefault;
            // Both collections are stored as passed, not copied, so later changes through either
            // reference affect this group, and null arguments leave the properties null.
            _components = components;
            _pages = pages;
        }
    }
}
