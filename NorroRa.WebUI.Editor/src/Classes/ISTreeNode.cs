/*
 * A tree node that records the XML layout element that produced it and whether it is a normal,
 * collection or nested-collection node; StructureManagerTab reads both to reset bound objects.
 */
using System.Windows.Forms;
using System.Xml;

namespace NorroRa.WebUI.Editor.Classes
{
    public class ISTreeNode: TreeNode
    {
        private NodeType _NodeType;
        private XmlNode _XmlNode;

        public ISTreeNode()
        { }

        /// <summary>
        /// The parameterless constructor leaves NodeType at its default and XmlNode null.
        /// </summary>
        public ISTreeNode(NodeType nodeType, XmlNode node, string text)
        {
            NodeType = nodeType;
            XmlNode = node;
            Text = text;
        }

        public NodeType NodeType
        {
            get
            { return _NodeType; }
            set
            { _NodeType = value; }
        }
        public XmlNode XmlNode
        {
            get
            { return _XmlNode; }
            set
            { _XmlNode = value; }
        }
    }
}
