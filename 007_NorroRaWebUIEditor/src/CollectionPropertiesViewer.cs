using System;
using System.Collections;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;

namespace NorroRa.WebUI.Editor
{
	/// <summary>
	/// Lists the items of a collection and edits the selected one in a property grid
	/// ("_propertyGrid" in ViewerContainer, where hosts may add their own item panels).
	/// </summary>
	public class CollectionPropertiesViewer : UserControl
	{
		private readonly NListBox _list = new NListBox();
		private readonly Panel _viewer = new Panel();
		private readonly PropertyGrid _propertyGrid = new PropertyGrid();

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

		private void List_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_list.SelectedItem == null)
				return;
			_propertyGrid.SelectedObject = ((NListBoxItem)_list.SelectedItem).Tag;
			if (AfterSelect != null)
				AfterSelect(_list, e);
		}
	}
}
