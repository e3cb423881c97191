using System;
using System.Collections;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using NorroRa.WebUI.Editor.Classes;
using NorroRa.WebUI.Editor.ObjUserControls;

namespace NorroRa.WebUI.Editor
{
	/// <summary>
	/// Lists the items of a collection and edits the selected one in a property grid
	/// ("_propertyGrid" in ViewerContainer, where hosts may add their own item panels). A layout
	/// tree's collection gets the toolbar of its CollectionObj, whose Add, Remove, Clear, Move Down
	/// and Move Up edit the collection.
	/// </summary>
	public class CollectionPropertiesViewer : UserControl
	{
		private readonly NListBox _list = new NListBox();
		private readonly Panel _viewer = new Panel();
		private readonly PropertyGrid _propertyGrid = new PropertyGrid();
		private CollectionObj _collectionObj;
		private ToolBar _toolBar;
		private ListView _collectionObjList;
		private IEnumerable _collection;

		/// <summary>Raised when an item is selected; the sender is the item list.</summary>
		public event EventHandler AfterSelect;

		public CollectionPropertiesViewer()
		{
			_propertyGrid.Name = "_propertyGrid";
			_propertyGrid.Dock = DockStyle.Fill;
			_propertyGrid.PropertySort = PropertySort.Alphabetical;
			_viewer.Dock = DockStyle.Fill;
			_viewer.Controls.Add(_propertyGrid);
			_list.Dock = DockStyle.Left;
			_list.Width = 150;
			_list.SelectedIndexChanged += new EventHandler(List_SelectedIndexChanged);
			Controls.Add(_viewer);
			Controls.Add(_list);
		}

		internal bool HasItemPanels
		{
			get { return AfterSelect != null; }
		}

		public Control.ControlCollection ViewerContainer
		{
			get { return _viewer.Controls; }
		}

		public PropertyGrid PropertyGrid
		{
			get { return _propertyGrid; }
		}

		/// <summary>Lists each item of the collection under its Name (or its text).</summary>
		public void InitializeCustomCollection(IEnumerable collection)
		{
			_list.Items.Clear();
			_propertyGrid.SelectedObject = null;
			foreach (object item in collection)
			{
				NListBoxItem listItem = new NListBoxItem();
				INamedObject named = item as INamedObject;
				listItem.Text = named != null && named.Name != null ? named.Name : item.ToString();
				listItem.Tag = item;
				_list.Items.Add(listItem);
			}
		}

		/// <summary>Lists a layout tree node's collection under the toolbar of the node's CollectionObj.</summary>
		public void InitializeCollection(ISTreeNode node)
		{
			if (_collectionObj != null)
			{
				Controls.Remove(_toolBar);
				_toolBar.Dispose();
				_collectionObj.Dispose();
			}
			_collectionObj = new CollectionObj(ref node);
			_toolBar = (ToolBar)_collectionObj.Controls["toolBarActions"];
			_collectionObjList = (ListView)_collectionObj.Controls.Find("lstViewCollection", true)[0];
			// Its list, which the toolbar's actions read, keeps a selection only once created.
			_collectionObj.CreateControl();
			_toolBar.ButtonClick += new ToolBarButtonClickEventHandler(ToolBar_ButtonClick);
			Controls.Add(_toolBar);
			_collection = (IEnumerable)node.Tag;
			InitializeCustomCollection(_collection);
		}

		// Runs after CollectionObj's own handler: lists the collection again and selects what it selected.
		private void ToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			InitializeCustomCollection(_collection);
			if (_collectionObjList.SelectedItems.Count > 0)
				_list.SelectedIndex = _collectionObjList.SelectedItems[0].Index;
		}

		private void List_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_list.SelectedItem == null)
				return;
			if (_collectionObj != null)
				_collectionObjList.Items[_list.SelectedIndex].Selected = true;
			_propertyGrid.SelectedObject = ((NListBoxItem)_list.SelectedItem).Tag;
			if (AfterSelect != null)
				AfterSelect(_list, e);
		}
	}
}
