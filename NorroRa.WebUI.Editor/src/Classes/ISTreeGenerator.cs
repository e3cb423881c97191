/*
 * Builds a Windows Forms tree from an XML layout description and binds each node to a live object
 * found by reflection. PopulateTreeView walks the element children of an XML node, turns each one
 * into a tree node, resolves its PairTo path through StaticFunctions.GetPropertyValue and then
 * recurses into the element's own children. Elements typed Collection or NestedCollection are
 * passed to CreateNodesExpandChild, which adds one node per collection item. For nested
 * collections it calls PopulateTreeView again on the parent element, with that item as the start
 * object. The isRoot flag persists for the whole walk, so at most one untyped element becomes the
 * root bound to actualObject.
 */
using System.Collections.Generic;
using System.Web.UI;
using System.Windows.Forms;
using System.Xml;

namespace NorroRa.WebUI.Editor.Classes
{
    public class ISTreeGenerator
    {
        /// <summary>
        /// Holds every node whose XML element has a RootStructure attribute, in creation order,
        /// including nodes created during nested passes.
        /// </summary>
        public List<TreeNode> TreeNodesStruct = new List<TreeNode>();

        /// <summary>
        /// Cleared once the first untyped element has been bound to actualObject, so later untyped
        /// elements become plain TreeNode objects with no Tag.
        /// </summary>
        private bool isRoot = true;
        /// <summary>
        /// Object shown by the root node; its UniqueID is appended to the root's text, so it must
        /// be set before the walk reaches that element.
        /// </summary>
        public System.Web.UI.Control actualObject = null;

        public ISTreeGenerator(bool isRoot)
        {
            this.isRoot = isRoot;
        }

        /// <summary>
        /// startObj is the object that PairTo paths resolve against. When it is null,
        /// GetPropertyValue starts from StaticFunctions.actualObject and first prefixes relative
        /// paths with their ancestors' PairTo values.
        /// </summary>
        public void PopulateTreeView(XmlNode parentNode, TreeNodeCollection nodes, object startObj)
        {
            string nodeText;
            TreeNode newTreeNode = null;

            foreach (XmlNode childNode in parentNode.ChildNodes)
            {
                // Only element nodes get a tree node; text, comments and other nodes are skipped.
                if (childNode.NodeType == XmlNodeType.Element)
                {
                    nodeText = GetNodeName(childNode);
                    newTreeNode = null;

                    // Create node for every child element
                    XmlAttribute isCollection = childNode.Attributes["NodeType"];
                    // A NodeType attribute marks a bound element: its value picks the ISTreeNode
                    // kind, and its PairTo path supplies the Tag.
                    if (isCollection != null)
                    {
                        string nodeType = isCollection.Value;
                        if (nodeType == "Normal")
                        {
                            newTreeNode = new ISTreeNode(NodeType.Normal, childNode, nodeText);
                        }
                        else if (nodeType == "Collection")
                        {
                            newTreeNode = new ISTreeNode(NodeType.Collection, childNode, nodeText);
                        }
                        else if (nodeType == "NestedCollection")
                        {
                            newTreeNode = new ISTreeNode(NodeType.NestedColletion, childNode, nodeText);
                        }

                        object obj = StaticFunctions.GetPropertyValue(childNode, startObj);
                        newTreeNode.Tag = obj;

                        if (childNode.Attributes["RootStructure"] != null)
                        {
                            TreeNodesStruct.Add(newTreeNode);
                        }

                        // Collection and NestedCollection nodes get their items expanded beneath
                        // them before the XML-defined children are added below.
                        if (nodeType != "Normal")
                        {
                            CreateNodesExpandChild(childNode, ref obj, ref newTreeNode);
                        }
                    }
                    else if (isRoot)
                    {
                        newTreeNode = new ISTreeNode(NodeType.Normal, childNode, nodeText);
                        newTreeNode.Tag = actualObject;
                        newTreeNode.Text += " - " + actualObject.UniqueID;
                        isRoot = false;
                    }
                    else
                    {
                        newTreeNode = new TreeNode(nodeText);
                    }

                    XmlAttribute img = childNode.Attributes["ImgIndex"];
                    if (img != null)
                    {
                        // ImgIndex must parse as an integer; the same index is used for the
                        // selected and unselected states.
                        newTreeNode.ImageIndex = newTreeNode.SelectedImageIndex = int.Parse(img.Value);
                    }
                    nodes.Add(newTreeNode);

                    if (childNode.HasChildNodes)
                    {
                        // Children are resolved with a null start object, so their paths come from
                        // StaticFunctions.actualObject, with leading-dot paths joined to the
                        // ancestors' PairTo.
                        PopulateTreeView(childNode, newTreeNode.Nodes, null);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the Text attribute when present, otherwise the element's tag name.
        /// </summary>
        public string GetNodeName(XmlNode node)
        {
            XmlAttribute nodeText = node.Attributes["Text"];
            if (nodeText != null)
                return nodeText.Value;
            else
                return node.Name;
        }

        /// <summary>
        /// Runs only when ExpandChild is exactly "True" (case-sensitive). obj must be an
        /// ISCollectionBase whose items are NamedObjectBase; each item gets a Normal node that
        /// carries item.Name and is tagged with the item.
        /// </summary>
        private void CreateNodesExpandChild(XmlNode node, ref object obj, ref TreeNode newTreeNode)
        {
            XmlAttribute expandChild = node.Attributes["ExpandChild"];
            if ((expandChild != null) && (expandChild.Value == "True"))
            {
                System.Collections.IEnumerator ien = ((ISCollectionBase)obj).GetEnumerator();
                while (ien.MoveNext())
                {
                    NamedObjectBase item = (NamedObjectBase)ien.Current;
                    ISTreeNode newTreeNode1 = new ISTreeNode(NodeType.Normal, node, item.Name);
                    newTreeNode1.Tag = item;

                    // Item nodes take their image index from the collection element's parent, not
                    // from the collection element itself.
                    XmlAttribute img = node.ParentNode.Attributes["ImgIndex"];
                    if (img != null)
                    {
                        newTreeNode1.ImageIndex = newTreeNode1.SelectedImageIndex = int.Parse(img.Value);
                    }
                    newTreeNode.Nodes.Add(newTreeNode1);

                    if (node.Attributes["NodeType"].Value == "NestedCollection")
                    {
                        XmlAttribute nestedType = node.Attributes["NestedExpandType"];
                        // Without NestedExpandType every item is expanded; with it, only items
                        // whose runtime type name matches exactly are expanded.
                        if ((nestedType == null) || (nestedType.Value == item.GetType().Name))
                        {
                            XmlNode xmlN = node.ParentNode;
                            // Re-walking the parent element with the item as start object
                            // recreates the collection element and its siblings under the item
                            // node, now resolving PairTo against the item, which repeats the
                            // structure one level deeper.
                            PopulateTreeView(xmlN, newTreeNode1.Nodes, item);
                        }
                    }
                }
            }
        }
    }
}
