/*
 * Keeps the list of known themes and reads or writes it as an XML file whose root element holds
 * one element per theme, with Name, FileName, DataFolder and Description attributes.
 * LoadFromListXml replaces the list's contents and records the file path in ListFilePath.
 * SaveToListXml writes the current items to any path without changing ListFilePath. A missing
 * attribute loads as null, and a null or empty property is left out on save, so an empty value
 * comes back as null after a round trip.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.ComponentModel;

namespace StyleEditorClassLib
{
    [Serializable]
    [DefaultProperty("Name")]
    public class ThemeListItem
    {
        private string _name;
        private string _dataFolder;
        private string _fileName;
        private string _description;

        public ThemeListItem()
        {
            _name = "";
            _dataFolder = "";
            _fileName = "";
            _description = "";
        }

        public ThemeListItem(string name, string dataFolder, string fileName, string description)
        {
            _name = name;
            _dataFolder = dataFolder;
            _fileName = fileName;
            _description = description;
        }

        [Description("The name of the theme.")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
       
        [Description("The folder where the layout files will be placed.")]
        [ReadOnly(true)]
        public string DataFolder
        {
            get { return _dataFolder; }
            set { _dataFolder = value; }
        }
       
        [Description("The filename of this theme.")]
        [ReadOnly(true)]
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
       
        [Description("The description for this theme.")]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
    }

    [Serializable]
    public class ThemeList:List<ThemeListItem>
    {
        /// <summary>
        /// Set only by LoadFromListXml; it is null for lists built by the constructors.
        /// </summary>
        private string listFilePath;

        public string ListFilePath
        {
            get { return listFilePath; }
        }

        public ThemeList()
        {
        }

        public ThemeList(int capacity) : base(capacity)
        {
        }

        public ThemeList(IEnumerable<ThemeListItem> collection) : base(collection)
        {
        }

        /// <summary>
        /// First case-sensitive match on Name, or null. Items loaded without a Name attribute have
        /// a null Name and do not match a non-null name.
        /// </summary>
        public ThemeListItem FindByItemName(string name)
        {
            foreach (ThemeListItem s in this)
                if (string.Equals(s.Name, name)) return s;
            return null;
        }

        public void LoadFromListXml(string listXmlFilePath)
        {
            // Clear and the path assignment run before the file is read, so if loading throws, the
            // list is left empty and ListFilePath already names the new file.
            this.Clear();
            this.listFilePath = listXmlFilePath;
            XmlDocument doc = new XmlDocument();
            // A null resolver stops loading from fetching external DTDs or entities.
            doc.XmlResolver = null;
            doc.Load(listXmlFilePath);
            // If there is no root element named ISThemes, root is null and the loop below throws
            // NullReferenceException.
            XmlNode root = doc.SelectSingleNode("ISThemes");
            foreach (XmlNode i in root.ChildNodes)
            {
                // Comments and whitespace are skipped; any element name is accepted, not only
                // Theme.
                if (i.NodeType != XmlNodeType.Element) continue;
                ThemeListItem item = new ThemeListItem();
                item.Name = GetValueFromAttribute(i, "Name");
                item.FileName = GetValueFromAttribute(i, "FileName");
                item.DataFolder = GetValueFromAttribute(i, "DataFolder");
                item.Description = GetValueFromAttribute(i, "Description");
                Add(item);
            }
        }

        public void SaveToListXml(string listXmlFilePath)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode root = doc.CreateNode(XmlNodeType.Element, "ISThemes", null);
            doc.AppendChild(root);

            foreach (ThemeListItem i in this)
            {
                XmlNode node = doc.CreateNode(XmlNodeType.Element, "Theme", null);
                AppendAttributeToNode(node, "Name", i.Name);
                AppendAttributeToNode(node, "DataFolder", i.DataFolder);
                AppendAttributeToNode(node, "FileName", i.FileName);
                AppendAttributeToNode(node, "Description", i.Description);
                root.AppendChild(node);
            }

            // The declaration is inserted before the root after the content is built, so the file
            // starts with version 1.0 and utf-8; the empty standalone value leaves that attribute
            // out.
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", String.Empty);
            doc.InsertBefore(xmldecl, root);
            doc.Save(listXmlFilePath);
        }

        private void AppendAttributeToNode(XmlNode node, string attrName, string value)
        {
            // Null and empty values are treated the same way: neither writes an attribute.
            if ((value == null) || (value == string.Empty)) return;
            XmlAttribute attr = node.OwnerDocument.CreateAttribute(attrName);
            attr.Value = value;
            node.Attributes.Append(attr);
        }

        private string GetValueFromAttribute(XmlNode node, string attrName)
        {
            // The name indexer gives null for an absent attribute, so loaded items can hold null
            // where the ThemeListItem constructor would use "".
            if (node.Attributes[attrName] != null)
            {
                return node.Attributes[attrName].Value;
            }
            return null;
        }
    }
}
