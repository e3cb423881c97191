/*
 * Holds a theme project's application info, selected theme, named theme locations and CSS
 * optimization flags, and moves them to and from an ISThemeProject XML file. Load first checks the
 * file against a schema, then reads each section's attributes into the existing sub-objects. Save
 * writes a fresh document built by GetXmlDocument. None of these throw to the caller; each stores
 * the exception in Error instead. Null or empty strings are not written, so they come back as null
 * after a round trip.
 */
using System;
using System.Xml;
using System.IO;

namespace StyleEditorClassLib
{
    [Serializable]
    public class Project
    {
        private string _fileName;
        private ProjectInfo _projectInfo;
        private SelectedTheme _selectedTheme;
        private ThemeLocations _themeLocations;
        private CssOptimization _cssOptimization;
        /// <summary>
        /// Last exception from Load, Save or GetXmlDocument. Load clears it, but Save and
        /// GetXmlDocument do not, so after a successful save it can still hold an earlier error.
        /// </summary>
        private Exception _error;
        private bool _isLoaded;

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public ProjectInfo ProjectInfo
        {
            get { return _projectInfo; }
            set { _projectInfo = value; }
        }

        public SelectedTheme SelectedTheme
        {
            get { return _selectedTheme; }
            set { _selectedTheme = value; }
        }

        public ThemeLocations ThemeLocations
        {
            get { return _themeLocations; }
            set { _themeLocations = value; }
        }

        public CssOptimization CssOptimization
        {
            get { return _cssOptimization; }
            set { _cssOptimization = value; }
        }

        public Exception Error
        {
            get { return _error; }
        }

        public bool IsLoaded
        {
            get { return _isLoaded; }
            set { _isLoaded = value; }
        }

        /// <summary>
        /// Every sub-object is created here, and Load relies on that: it writes into ProjectInfo,
        /// SelectedTheme, ThemeLocations and CssOptimization instead of replacing them.
        /// </summary>
        public Project()
        {
            _fileName = "";
            _projectInfo = new ProjectInfo();
            _selectedTheme = new SelectedTheme();
            _themeLocations = new ThemeLocations();
            _cssOptimization = new CssOptimization();
            _error = null;
            _isLoaded = false;

        }

        /// <summary>
        /// The passed sub-objects are used as given. A null one makes Load or GetXmlDocument throw
        /// when it is touched, and that exception ends up in Error.
        /// </summary>
        public Project(string fileName, ProjectInfo projectInfo, SelectedTheme selectedTheme, ThemeLocations themeLocations, CssOptimization cssOptimization)
        {
            _fileName = fileName;
            _projectInfo = projectInfo;
            _selectedTheme = selectedTheme;
            _themeLocations = themeLocations;
            _cssOptimization = cssOptimization;
            _error = null;
            _isLoaded = false;
        }


        /// <summary>
        /// Loads a project from disk.
        /// </summary>
        public void Load()
        {
            Load(FileName);
        }

        /// <summary>
        /// Loads a project from disk.
        /// </summary>
        /// <param name="fileName">File name</param>
        public void Load(string fileName)
        {
            // Passes a null startup path.
            Load(fileName,null);
            
            
        }

        public void Load(string fileName,string startupPath)
        {
            // Both are reset first, so a failed load leaves IsLoaded false and Error holding only
            // this attempt's failure.
            _isLoaded = false;
            _error = null;

            XmlValidator validator = new XmlValidator();

            // When the file fails the schema check, the validator's ValidationError becomes Error
            // and nothing is read. FileName also stays unchanged in that case.
            bool isValid = validator.ValidateAgainstSchema(fileName, "StyleEditorClassLib.XSDFiles.ISThemeProject.xsd");

            if (!isValid)
                _error = validator.ValidationError;
            else
            {
                try
                {

                    // FileName is taken as soon as validation passes, so it changes even if
                    // reading later throws.
                    _fileName = fileName;

                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(fileName);

                    //selecting ISThemeProject
                    XmlNode rootNode = xmlDoc.SelectSingleNode("ISThemeProject");

                    //selecting ProjectInfo
                    XmlNode node = rootNode.SelectSingleNode("ProjectInfo");
                    // A missing string attribute yields null. A missing bool attribute yields
                    // false through GetBoolFromAttribute, while bool text that bool.Parse rejects
                    // throws and ends the load with Error set.
                    ProjectInfo.AppName = GetValueFromAttribute(node, "AppName");
                    ProjectInfo.WebPath = GetValueFromAttribute(node, "WebPath");
                    ProjectInfo.PhysicalPath = GetValueFromAttribute(node, "PhysicalPath");
                    ProjectInfo.ApplyBehaviors = GetBoolFromAttribute(node, "ApplyBehaviors");
                    ProjectInfo.EnableOutputPartition = GetBoolFromAttribute(node, "EnableOutputPartition");

                    //selecting SelectedTheme
                    node = rootNode.SelectSingleNode("SelectedTheme");
                    SelectedTheme.Name = GetValueFromAttribute(node, "Name");
                    SelectedTheme.Enabled = GetBoolFromAttribute(node, "Enabled");
                    SelectedTheme.Location = GetValueFromAttribute(node, "Location");

                    //selecting ThemeLocations
                    XmlNode parentNode = rootNode.SelectSingleNode("ThemeLocations");
                    // Only element children become locations, which skips comments and whitespace.
                    // Each one is added to the existing ThemeLocations collection.
                    foreach (XmlNode child in parentNode.ChildNodes)
                    {
                        if (child.NodeType != XmlNodeType.Element) continue;
                        ThemeLocation location = new ThemeLocation();
                        location.Name = GetValueFromAttribute(child, "Name");
                        location.Path = GetValueFromAttribute(child, "Path");
                        ThemeLocations.Add(location);
                    }

                    //selecting CssOptimization
                    node = rootNode.SelectSingleNode("CssOptimization");
                    CssOptimization.Enabled = GetBoolFromAttribute(node, "Enabled");
                    CssOptimization.OptimizeName = GetBoolFromAttribute(node, "OptimizeName");
                    CssOptimization.GroupStyles = GetBoolFromAttribute(node, "GroupStyles");

                    // Reached only when every section was read without throwing.
                    _isLoaded = true;
                }
                catch (Exception ex)
                {
                    _error = ex;
                }
            }
        }

       
        /// <summary>
        /// Saves the project to disk.
        /// </summary>
        public void Save()
        {
            Save(FileName);
        }

        /// <summary>
        /// Saves the project to disk.
        /// </summary>
        /// <param name="fileName">Target file name</param>
        public void Save(string fileName)
        {
            try
            {
                // After its own failure GetXmlDocument returns null, and calling Save on null
                // throws here, so that path also ends in Error. FileName changes only when the
                // write succeeds.
                GetXmlDocument().Save(fileName);

                _fileName = fileName;
            }
            catch (Exception ex)
            {
                _error = ex;
            }
        }

        /// <summary>
        /// Builds the document in the order ProjectInfo, SelectedTheme, ThemeLocations,
        /// CssOptimization, then puts a 1.0 utf-8 declaration ahead of the root. Bools are written
        /// lower-case; for example, ApplyBehaviors true becomes "true", which GetBoolFromAttribute
        /// parses back.
        /// </summary>
        public XmlDocument GetXmlDocument()
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();

                //selecting ISThemeProject
                XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element, "ISThemeProject", null);
                xmlDoc.AppendChild(rootNode);

                //selecting ProjectInfo
                XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "ProjectInfo", null);
                AppendAttributeToNode(node, "AppName", _projectInfo.AppName);
                AppendAttributeToNode(node, "WebPath", _projectInfo.WebPath);
                AppendAttributeToNode(node, "PhysicalPath", _projectInfo.PhysicalPath);
                AppendAttributeToNode(node, "ApplyBehaviors", _projectInfo.ApplyBehaviors.ToString().ToLower());
                AppendAttributeToNode(node, "EnableOutputPartition", _projectInfo.EnableOutputPartition.ToString().ToLower());
                rootNode.AppendChild(node);

                //selecting SelectedTheme
                node = xmlDoc.CreateNode(XmlNodeType.Element, "SelectedTheme", null);
                AppendAttributeToNode(node, "Name", _selectedTheme.Name);
                AppendAttributeToNode(node, "Location", _selectedTheme.Location);
                AppendAttributeToNode(node, "Enabled", _selectedTheme.Enabled.ToString().ToLower());
                rootNode.AppendChild(node);

                //selecting ThemeLocations
                XmlNode parentNode = xmlDoc.CreateNode(XmlNodeType.Element, "ThemeLocations", null);

                // The ThemeLocations element is appended even when the collection is empty,
                // whereas empty attribute values are skipped.
                foreach (ThemeLocation location in _themeLocations)
                {
                    XmlNode child = xmlDoc.CreateNode(XmlNodeType.Element, "ThemeLocation", null);
                    AppendAttributeToNode(child, "Name", location.Name);
                    AppendAttributeToNode(child, "Path", location.Path);
                    parentNode.AppendChild(child);
                }
                rootNode.AppendChild(parentNode);

                //selecting CssOptimization
                node = xmlDoc.CreateNode(XmlNodeType.Element, "CssOptimization", null);
                AppendAttributeToNode(node, "Enabled", _cssOptimization.Enabled.ToString().ToLower());
                AppendAttributeToNode(node, "OptimizeName", _cssOptimization.OptimizeName.ToString().ToLower());
                AppendAttributeToNode(node, "GroupStyles", _cssOptimization.GroupStyles.ToString().ToLower());
                rootNode.AppendChild(node);
                XmlDeclaration xmldecl;

                // InsertBefore places the declaration ahead of the root element, which was
                // appended first.
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", string.Empty);
                xmlDoc.InsertBefore(xmldecl, rootNode);

                return xmlDoc;
            }
            catch (Exception ex)
            {
                _error = ex;
                return null;
            }
        }

        /// <summary>
        /// Linear search with an ordinal, case-sensitive match on Name. The first match wins, and
        /// with no match the method returns the literal text "Path not found." rather than null.
        /// </summary>
        public string GetThemeLocationPath(string locationName)
        {
            foreach (ThemeLocation location in _themeLocations)
            {
                if (string.Equals(location.Name, locationName))
                {
                    return location.Path;
                }
            }
            return "Path not found.";
        }

        private string GetValueFromAttribute(XmlNode node, string attrName)
        {
            // An absent attribute gives null, never an empty string. A section element missing
            // from the file makes node null, and the resulting exception ends Load with Error set.
            if (node.Attributes[attrName] != null)
                return node.Attributes[attrName].Value;
            return null;
        }

        private bool GetBoolFromAttribute(XmlNode node, string attrName)
        {
            // For example, "True" is lower-cased to "true" and parses to true, while a missing
            // attribute gives false.
            string value = GetValueFromAttribute(node, attrName);
            if (value != null)
                return bool.Parse(value.ToLower());
            else
                return false;
        }

        private void AppendAttributeToNode(XmlNode node, string attrName, string value)
        {
            // Null and empty values are skipped so that no empty attribute is written. On reload,
            // such fields become null rather than empty.
            if ((value == null) || (value == String.Empty))
                return;

            XmlAttribute 
            attribute = node.OwnerDocument.CreateAttribute(attrName);
            attribute.Value = value;
            node.Attributes.Append(attribute);
        }
    }
}
