/*
 * A tree node for one saved structure file, holding its full path and its creation and
 * modification dates as display strings.
 */
using System.Windows.Forms;

namespace NorroRa.WebUI.Editor.Classes
{
    public class StructTreeNode : TreeNode
    {
        public string DataFile;
        public string CreateDate;
        public string ModifiedDate;
        public StructTreeNode(string text)
        {
            Text = text;
        }
    }
}
