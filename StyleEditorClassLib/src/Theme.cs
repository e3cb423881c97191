/*
 * Represents a theme file: a list of theme groups, each with component entries and pages that hold
 * controls and page-level stylesheets, plus theme-wide stylesheets. Load checks the file against
 * the ISTheme schema, then walks the root's element children, treating each as a group except
 * StyleSheets, which it reads afterwards as the global list. GetXmlDocument rebuilds the XML from
 * the in-memory objects and Save writes it out. Attributes at their default values are left out,
 * and the loader restores those defaults. Errors are kept in Error rather than thrown, and Clone
 * gives a deep copy through binary serialization.
 */
using System;
using System.Xml;
using System.IO;
using System.Xml.Schema;
using System.Reflection;

namespace StyleEditorClassLib
{
    /// <summary>
    /// Clone depends on this attribute, and every type reachable from the fields must be
    /// serializable too, or Clone throws.
    /// </summary>
    [Serializable]
    public class Theme : ICloneable
    {
        private string _fileName;
        private ThemeGroups _groups;
        private Exception _error;
        /// <summary>
        /// Set to true inside the group loop, so a file whose root has no group elements loads
        /// without error yet leaves IsLoaded false.
        /// </summary>
        private bool _isLoaded;
        private StyleSheets _stylesheets;

        /// <summary>
        /// Gets or sets the file name of the theme.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string FileName
        {
            // Set by Load only after validation passes, and by Save before writing.
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// Gets or sets groups of themes.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ThemeGroups Groups
        {
            get { return _groups; }
            set { _groups = value; }
        }

        /// <summary>
        /// Gets error caused when loading theme.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Exception Error
        {
            get { return _error; }
        }

        /// <summary>
        /// Gets whether theme is succesfully loaded from disk.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool IsLoaded
        {
            get { return _isLoaded; }
        }

        /// <summary>
        /// NotifyParentProperty makes a property-grid edit inside this collection refresh the
        /// parent Theme's entry.
        /// </summary>
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Description("The collection of custom css inclusion for this theme")]
        public StyleSheets Stylesheets
        {
            get { return _stylesheets; }
            set { _stylesheets = value; }
        }

        /// <summary>
        /// Empty Theme constructor.
        /// </summary>
        public Theme()
        {
            // Both collections are created here so that Load can add to them directly.
            _fileName = "";
            _groups = new ThemeGroups();
            _isLoaded = false;
            _error = null;
            _stylesheets = new StyleSheets();
        }

        /// <summary>
        /// Stylesheets start empty here, and the groups argument is stored as the same reference.
        /// </summary>
        public Theme(string fileName, ThemeGroups groups)
        {
            _fileName = fileName;
            _groups = groups;
            _isLoaded = false;
            _error = null;
            _stylesheets = new StyleSheets();
            

        }

        /// <summary>
        /// All three collections are used as given. A null Stylesheets makes GetXmlDocument throw,
        /// which leaves it returning null with Error set.
        /// </summary>
        public Theme(string fileName, ThemeGroups groups, StyleSheets stylesheets)
        {
            _fileName = fileName;
            _groups = groups;
            _isLoaded = false;
            _error = null;
            _stylesheets = stylesheets;
        }



        /// <summary>
        /// Creates clone of Theme object.
        /// </summary>
        /// <returns>Object</returns>
        public object Clone()
        {
            // Deep copy made by round-tripping the whole object graph through an in-memory binary
            // stream. The value 5000 is only the stream's initial capacity, and the stream grows
            // as needed. The Clone streaming context tells any type that inspects it why it is
            // being serialized.
            System.IO.MemoryStream s = new System.IO.MemoryStream(5000);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(null, new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.Clone));
            f.Serialize(s, this);
            // Rewinds so that Deserialize reads from the start of what was just written.
            s.Seek(0, SeekOrigin.Begin);
            object clone = f.Deserialize(s);
            s.Close();
            return clone;
        }

        /// <summary>
        /// Loads a theme from a file name in the FileName property.
        /// </summary>
        public void Load()
        {
            Load(FileName);
        }

        /// <summary>
        /// Loads a theme from disk; by the specified file name.
        /// </summary>
        /// <param name="fileName">FileName to load.</param>
        public void Load(string fileName)
        {
            // Cleared first, so a failed attempt never reports success.
            _isLoaded = false;

            XmlValidator validator = new XmlValidator();

            // On a schema failure the validator's error is stored and the file is not read, so
            // FileName keeps its earlier value.
            bool isValid = validator.ValidateAgainstSchema(fileName, "StyleEditorClassLib.XSDFiles.ISTheme.xsd");


            if (!isValid)
                _error = validator.ValidationError;
            else
            {
                try
                {
                    // Error is cleared only here, after validation passes; the invalid branch
                    // overwrites it anyway, so the stored error always belongs to this call.
                    _error = null;
                    _fileName = fileName;

                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(fileName);

                    XmlNode xmlNode = xmlDoc.SelectSingleNode("ISTheme");
                    // Every element child other than StyleSheets becomes a group, whatever its
                    // element name. Non-elements such as comments are skipped.
                    foreach (XmlNode node in xmlNode.ChildNodes)
                    {
                        if (node.NodeType != XmlNodeType.Element) continue;

                        if (node.Name == "StyleSheets")
                            continue;


                        ThemeGroup group = new ThemeGroup();
                        group.Name = GetValueFromAttribute(node, "Name");
                        group.BaseGroup = GetValueFromAttribute(node, "BaseGroup");
                        // A missing IsDefault reads as false, the same value that GetXmlDocument
                        // leaves out.
                        group.IsDefault = GetBoolFromAttribute(node, "IsDefault", AttributeType.IsDefault);

                        //selecting ISComponents
                        XmlNode parentNode = node.SelectSingleNode("ISComponents");
                        // ISComponents and Pages are both optional, matching GetXmlDocument, which
                        // writes each one only when it is non-empty.
                        if (parentNode != null)
                        {
                            foreach (XmlNode child in parentNode.ChildNodes)
                            {
                                if (child.NodeType != XmlNodeType.Element) continue;
                                // Each element child becomes a Component whatever its element
                                // name, and any absent attribute leaves the matching string null.
                                Component member = new Component();
                                member.Type = GetValueFromAttribute(child, "Type");
                                member.Assembly = GetValueFromAttribute(child, "Assembly");
                                member.DataFile = GetValueFromAttribute(child, "DataFile");
                                member.LayoutName = GetValueFromAttribute(child, "LayoutName");
                                // Only the exact lower-case texts "true" and "false" map to True
                                // and False. Anything else, including "True", becomes NotSet.
                                member.ApplyBehaviors = GetApplyBehaviorsValueFromAttribute(child, "ApplyBehaviors");

                                group.Components.Add(member);
                            }

                        }

                        //selecting Pages
                        parentNode = node.SelectSingleNode("Pages");
                        if (parentNode != null)
                        {
                            foreach (XmlNode child in parentNode.ChildNodes)
                            {
                                if (child.NodeType != XmlNodeType.Element) continue;
                                // A page takes FileName and ThemedControls as strings, and its
                                // controls and stylesheets come from optional child elements.
                                Page page = new Page();
                                page.FileName = GetValueFromAttribute(child, "FileName");
                                // A missing EnableTheming reads as true, which is the value
                                // GetXmlDocument leaves out.
                                page.EnableTheming = GetBoolFromAttribute(child, "EnableTheming", AttributeType.EnableTheming);
                                page.ThemedControls = GetValueFromAttribute(child, "ThemedControls");

                                //selecting Controls
                                XmlNode childNode = child.SelectSingleNode("Controls");
                                if (childNode != null)
                                {
                                    // Enumerating the node walks its child nodes, the same as
                                    // enumerating ChildNodes.
                                    foreach (XmlNode grandChild in childNode)
                                    {
                                        if (grandChild.NodeType != XmlNodeType.Element) continue;
                                        // Absent ID, Type, LayoutName or DataFile attributes stay
                                        // null, and EnableTheming defaults to true as for pages.
                                        Control control = new Control();
                                        control.ID = GetValueFromAttribute(grandChild, "ID");
                                        control.EnableTheming = GetBoolFromAttribute(grandChild, "EnableTheming", AttributeType.EnableTheming);
                                        control.Type = GetValueFromAttribute(grandChild, "Type");
                                        control.LayoutName = GetValueFromAttribute(grandChild, "LayoutName");
                                        control.DataFile = GetValueFromAttribute(grandChild, "DataFile");

                                        page.Controls.Add(control);
                                    }
                                }

                                //selecting Stylesheets
                                XmlNode stylesheets = child.SelectSingleNode("StyleSheets");
                                if (stylesheets != null)
                                {
                                    foreach (XmlNode stylesheetNode in stylesheets)
                                    {
                                        if (stylesheetNode.NodeType != XmlNodeType.Element) continue;
                                        StyleSheet _stylesheet = new StyleSheet();
                                        // The path is the text of the element's first child node,
                                        // which GetXmlDocument writes as a single text node. A
                                        // StyleSheet element with no child node makes
                                        // ChildNodes[0] null, and the resulting exception ends the
                                        // load in Error.
                                        _stylesheet.Path = stylesheetNode.ChildNodes[0].InnerText;
                                        page.Stylesheets.Add(_stylesheet);
                                    }
                                }


                                group.Pages.Add(page);
                            }
                        }




                        _groups.Add(group);

                        _isLoaded = true;

                    }
                    //selecting Global StyleSheets
                    XmlNode _styleSheetRootNode = xmlNode.SelectSingleNode("StyleSheets");
                    // Global stylesheets come from the root's StyleSheets element; they are read
                    // after all groups and added to Stylesheets.
                    if (_styleSheetRootNode != null)
                    {
                        foreach (XmlNode _styleSheetChnode in _styleSheetRootNode)
                        {
                            if (_styleSheetChnode.NodeType != XmlNodeType.Element) continue;
                            StyleSheet _stylesheet = new StyleSheet();
                            _stylesheet.Path = _styleSheetChnode.ChildNodes[0].InnerText;
                            Stylesheets.Add(_stylesheet);
                        }
                    }

                }
                catch (Exception ex)
                {
                    _error = ex;
                }
            }
        }

        /// <summary>
        /// Saves theme to disk, with the name from the FileName property.
        /// </summary>
        public void Save()
        {
            Save(FileName);
        }

        /// <summary>
        /// Saves theme to disk.
        /// </summary>
        /// <param name="fileName">File name where the theme should be saved.</param>
        public void Save(string fileName)
        {
            FileName = fileName;
            // FileName is set before writing. As in Project.Save, a failure, such as the null
            // document of a theme with no groups, goes to Error.
            try
            {
                GetXmlDocument().Save(fileName);
            }
            catch (Exception ex)
            {
                _error = ex;
            }
        }

        /// <summary>
        /// Builds the document from the current objects group by group, with the global StyleSheets
        /// element last and a 1.0 utf-8 declaration inserted before the root. If building throws,
        /// it returns null with the exception in Error.
        /// </summary>
        public XmlDocument GetXmlDocument()
        {
            // A theme with no groups has no document.
            if ((_groups == null) || (_groups.Count == 0))
                return null;

            try
            {
                XmlDocument xml = new XmlDocument();

                //selecting ISTheme
                XmlNode xmlNode = xml.CreateNode(XmlNodeType.Element, "ISTheme", null);
                xml.AppendChild(xmlNode);

                //selecting ThemeGroup
                foreach (ThemeGroup group in _groups)
                {
                    // Every group is written as a ThemeGroup element, whatever element name Load
                    // read it from, and a null or empty Name or BaseGroup is left out.
                    XmlNode groupNode = xml.CreateNode(XmlNodeType.Element, "ThemeGroup", null);
                    AppendAttributeToNode(groupNode, "Name", group.Name);
                    AppendAttributeToNode(groupNode, "BaseGroup", group.BaseGroup);
                    //we dont want to record IsDefault if its value is false (save space)
                    if (group.IsDefault)
                        AppendAttributeToNode(groupNode, "IsDefault", "true");
                    xmlNode.AppendChild(groupNode);


                    //ISComponents
                    if (group.Components.Count > 0)
                    {
                        // A group without components or pages gets no ISComponents or Pages
                        // element, and Load treats those missing elements as empty lists.
                        XmlNode parentNode = xml.CreateNode(XmlNodeType.Element, "ISComponents", null);
                        groupNode.AppendChild(parentNode);
                        foreach (Component member in group.Components)
                        {

                            XmlNode node = xml.CreateNode(XmlNodeType.Element, "Component", null);
                            AppendAttributeToNode(node, "Type", member.Type);
                            AppendAttributeToNode(node, "Assembly", member.Assembly);
                            AppendAttributeToNode(node, "LayoutName", member.LayoutName);
                            AppendAttributeToNode(node, "DataFile", member.DataFile);
                            // NotSet writes nothing, so Load reads it back as NotSet.
                            AppendApplyBehaviorsAttributeToNode(node, "ApplyBehaviors", member.ApplyBehaviors);
                            parentNode.AppendChild(node);
                        }
                    }

                    //Pages
                    if (group.Pages.Count > 0)
                    {
                        XmlNode parentNode = xml.CreateNode(XmlNodeType.Element, "Pages", null);
                        groupNode.AppendChild(parentNode);
                        foreach (Page page in group.Pages)
                        {
                            //Page
                            XmlNode pageNode = xml.CreateNode(XmlNodeType.Element, "Page", null);
                            // A page with theming switched off gets EnableTheming="false". A page
                            // with theming on gets no such attribute and reloads as true.
                            AppendAttributeToNode(pageNode, "FileName", page.FileName);
                            AppendAttributeToNode(pageNode, "ThemedControls", page.ThemedControls);
                            //we dont want to record EnableTheming if its value is true (save space)
                            if (!page.EnableTheming)
                                AppendAttributeToNode(pageNode, "EnableTheming", page.EnableTheming.ToString().ToLower());
                            parentNode.AppendChild(pageNode);

                            //Controls
                            if (page.Controls.Count > 0)
                            {
                                XmlNode subParentNode = xml.CreateNode(XmlNodeType.Element, "Controls", null);
                                pageNode.AppendChild(subParentNode);
                                foreach (Control control in page.Controls)
                                {
                                    XmlNode node = xml.CreateNode(XmlNodeType.Element, "Control", null);
                                    // Controls follow the same rules: EnableTheming is written
                                    // only when false, and null or empty strings are skipped.
                                    AppendAttributeToNode(node, "ID", control.ID);
                                    //we dont want to record EnableTheming if its value is true (save space)
                                    if (!control.EnableTheming)
                                        AppendAttributeToNode(node, "EnableTheming", control.EnableTheming.ToString().ToLower());
                                    AppendAttributeToNode(node, "Type", control.Type);
                                    AppendAttributeToNode(node, "LayoutName", control.LayoutName);
                                    AppendAttributeToNode(node, "DataFile", control.DataFile);
                                    subParentNode.AppendChild(node);
                                }
                            }

                            //Stylesheets
                            if (page.Stylesheets.Count > 0)
                            {
                                XmlNode subParentNode = xml.CreateNode(XmlNodeType.Element, "StyleSheets", null);
                                pageNode.AppendChild(subParentNode);
                                foreach (StyleSheet stylesheet in page.Stylesheets)
                                {
                                    XmlNode node = xml.CreateNode(XmlNodeType.Element, "StyleSheet", null);
                                    // Each path is written as a text node so that Load can read it
                                    // back as the first child's text.
                                    XmlNode _innerNode = xml.CreateTextNode(stylesheet.Path);
                                    node.AppendChild(_innerNode);
                                    subParentNode.AppendChild(node);
                                }
                            }
                        }

                    }
                }

                //selecting Global StyleSheets
                if (_stylesheets.Count > 0)
                {
                    // The global list is appended after all groups, so in the saved file it is the
                    // root's last element.
                    XmlNode subParentNode = xml.CreateNode(XmlNodeType.Element, "StyleSheets", null);
                    xmlNode.AppendChild(subParentNode);
                    foreach (StyleSheet stylesheet in _stylesheets)
                    {
                        XmlNode node = xml.CreateNode(XmlNodeType.Element, "StyleSheet", null);
                        XmlNode _innerNode = xml.CreateTextNode(stylesheet.Path);
                        node.AppendChild(_innerNode);
                        subParentNode.AppendChild(node);
                    }
                }

                XmlDeclaration xmldecl;

                xmldecl = xml.CreateXmlDeclaration("1.0", "utf-8", string.Empty);
                // The root was appended first, so InsertBefore puts the declaration at the top of
                // the document.
                xml.InsertBefore(xmldecl, xmlNode);

                return xml;
            }
            catch (Exception ex)
            {
                _error = ex;
                return null;
            }
        }


        #region private functions

        /// <summary>
        /// An absent attribute gives null, while an attribute present with an empty value stays an
        /// empty string.
        /// </summary>
        private string GetValueFromAttribute(XmlNode node, string attrName)
        {
            if (node.Attributes[attrName] != null)
                return node.Attributes[attrName].Value;
            return null;
        }

        /// <summary>
        /// Exact, case-sensitive comparison; for example, ApplyBehaviors="TRUE" gives NotSet.
        /// </summary>
        private ApplyBehaviors GetApplyBehaviorsValueFromAttribute(XmlNode node, string attrName)
        {
            if (node.Attributes[attrName] != null)
            {
                if (node.Attributes[attrName].Value == "true")
                    return ApplyBehaviors.True;
                if (node.Attributes[attrName].Value == "false")
                    return ApplyBehaviors.False;
            }
            return ApplyBehaviors.NotSet;
        }

        /// <summary>
        /// A present value is lower-cased and parsed, so text other than true or false throws
        /// FormatException and ends Load in Error. An absent value takes a per-attribute default
        /// (EnableTheming true, IsDefault false), matching what GetXmlDocument leaves out.
        /// </summary>
        private bool GetBoolFromAttribute(XmlNode node, string attrName, AttributeType attrType)
        {
            string value = GetValueFromAttribute(node, attrName);
            if (value != null)
                return bool.Parse(value.ToLower());
            else
            {
                //default value for attribute if not defined in xml
                if (attrType == AttributeType.EnableTheming)
                {
                    return true;
                }
                else if (attrType == AttributeType.IsDefault)
                {
                    return false;
                }
                else
                {
                    return false;
                }
            }


        }

        /// <summary>
        /// Null and empty strings are skipped, so on reload those properties come back as null.
        /// </summary>
        private void AppendAttributeToNode(XmlNode node, string attrName, string value)
        {
            if ((value == null) || (value == String.Empty))
                return;

            XmlAttribute attribute = node.OwnerDocument.CreateAttribute(attrName);
            attribute.Value = value;
            node.Attributes.Append(attribute);
        }

        private void AppendApplyBehaviorsAttributeToNode(XmlNode node, string attrName, ApplyBehaviors value)
        {

            // NotSet writes no attribute. True and False become the lower-case texts that
            // GetApplyBehaviorsValueFromAttribute matches exactly.
            if (value != ApplyBehaviors.NotSet)
            {
                XmlAttribute attribute = node.OwnerDocument.CreateAttribute(attrName);
                if (value == ApplyBehaviors.True)
                    attribute.Value = "true";
                else if (value == ApplyBehaviors.False)
                    attribute.Value = "false";
                node.Attributes.Append(attribute);
            }
        }

        #endregion

        #region private enums

        /// <summary>
        /// Selects which default GetBoolFromAttribute returns when an attribute is missing.
        /// </summary>
        private enum AttributeType
        {
            IsDefault = 0,
            EnableTheming
        }

        #endregion
    }
}
