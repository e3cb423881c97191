using System;
using System.Windows.Forms;
using System.Xml;
using NorroRa.WebUI.Editor.Classes;
using NorroRa.WebUI.Editor.ObjUserControls;

namespace NorroRa.WebUI.Editor
{
	/// <summary>
	/// The properties page of GlobalDesigner: the tree the XML layout builds over the edited
	/// control, and beside it the viewer of the selected node: a NormalObj for plain objects
	/// ("CommonPropertiesViewer") or a CollectionObj for collections.
	/// </summary>
	public class PropertiesViewer : UserControl
	{
		private readonly TreeView _tree = new TreeView();
		private readonly Panel _viewer = new Panel();
		private readonly NormalObj _commonViewer = new NormalObj(null);
		private readonly CollectionPropertiesViewer _collectionViewer = new CollectionPropertiesViewer();
		private CollectionObj _collectionObj;
		private XmlNode _layout;
		private System.Web.UI.Control _control;
		private ISTreeGenerator _generator;

		public event EventHandler<TreeViewEventArgs> AfterSelect;

		public PropertiesViewer()
		{
			_commonViewer.Name = "CommonPropertiesViewer";
			_collectionViewer.Name = "CollectionPropertiesViewer";
			_collectionViewer.Dock = DockStyle.Fill;
			_collectionViewer.Visible = false;
			_viewer.Dock = DockStyle.Fill;
			_viewer.Controls.Add(_commonViewer);
			_viewer.Controls.Add(_collectionViewer);
			_tree.Dock = DockStyle.Left;
			_tree.Width = 220;
			_tree.HideSelection = false;
			_tree.AfterSelect += new TreeViewEventHandler(Tree_AfterSelect);
			Controls.Add(_viewer);
			Controls.Add(new Splitter { Dock = DockStyle.Left });
			Controls.Add(_tree);
		}

		public TreeView TreeView { get { return _tree; } }
		public Control.ControlCollection ViewerContainer { get { return _viewer.Controls; } }
		public PropertyGrid CommonPropertyGrid { get { return (PropertyGrid)_commonViewer.Controls["prpGridSelected"]; } }
		public CollectionPropertiesViewer CollectionViewer { get { return _collectionViewer; } }

		/// <summary>The RootStructure nodes of the last tree built, for the structure tab.</summary>
		public System.Collections.Generic.List<TreeNode> TreeNodesStruct { get { return _generator.TreeNodesStruct; } }

		/// <summary>Builds the tree of control from the layout element's children.</summary>
		public void Initialize(XmlNode layout, System.Web.UI.Control control, ImageList imageList)
		{
			_layout = layout;
			_control = control;
			_tree.ImageList = imageList;
			RebuildTreeView();
		}

		public void RebuildTreeView()
		{
			_tree.BeginUpdate();
			_tree.Nodes.Clear();
			_generator = new ISTreeGenerator(true);
			_generator.actualObject = _control;
			StaticFunctions.actualObject = _control;
			_generator.PopulateTreeView(_layout, _tree.Nodes, null);
			_tree.ExpandAll();
			_tree.EndUpdate();
			if (_tree.Nodes.Count > 0)
				_tree.SelectedNode = _tree.Nodes[0];
		}

		private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ISTreeNode node = e.Node as ISTreeNode;
			if (_collectionObj != null)
			{
				_viewer.Controls.Remove(_collectionObj);
				_collectionObj.Dispose();
				_collectionObj = null;
			}
			_collectionViewer.Visible = false;
			if (node != null && node.NodeType != NodeType.Normal && node.Tag is ISCollectionBase && _collectionViewer.HasItemPanels)
			{
				// A host with its own item panels (it handles CollectionViewer.AfterSelect) gets the items listed there.
				_commonViewer.Visible = false;
				_collectionViewer.InitializeCollection(node);
				_collectionViewer.Visible = true;
			}
			else if (node != null && node.NodeType != NodeType.Normal && node.Tag is ISCollectionBase)
			{
				_commonViewer.Visible = false;
				_collectionObj = new CollectionObj(ref node);
				_viewer.Controls.Add(_collectionObj);
			}
			else
			{
				CommonPropertyGrid.SelectedObject = e.Node.Tag;
				_commonViewer.Visible = true;
			}
			if (AfterSelect != null)
				AfterSelect(this, e);
		}
	}
}
