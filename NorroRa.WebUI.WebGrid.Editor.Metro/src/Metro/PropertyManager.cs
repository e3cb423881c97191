using System.Collections;
using System.Windows;
using System.Windows.Controls;
using Intersoft.Client.UI.Aqua.UXCollection;

namespace NorroRa.WebUI.Editor.Metro.Views
{
	/// <summary>
	/// The designer's property page: a tree of the edited control's object properties and
	/// collections, and a property viewer showing the selected one.
	/// </summary>
	public class PropertyManager : DockPanel, IEditorContent
	{
		private readonly DesignerWindow _designer;
		private readonly TreeView _tree = new TreeView();
		private readonly PropertyViewer _viewer = new PropertyViewer();

		public PropertyManager(DesignerWindow designer)
		{
			_designer = designer;
			NameScope.SetNameScope(this, new NameScope());
			RegisterName("ComponentPropertyViewer", _viewer);
			SetDock(_tree, Dock.Left);
			Children.Add(_tree);
			Children.Add(_viewer);
			_tree.SelectedItemChanged += (s, e) =>
			{
				_viewer.Show(GetSelectionDataContext());
				if (AfterSelect != null)
					AfterSelect(this, new Intersoft.Client.Framework.SelectionChangedEventArgs(null, this,
						e.OldValue == null ? new object[0] : new[] { e.OldValue }, e.NewValue == null ? new object[0] : new[] { e.NewValue }));
			};
		}

		public event Intersoft.Client.Framework.SelectionChangedEventHandler AfterSelect;

		public void Initialize()
		{
			if (_tree.Items.Count > 0)
				return;
			UXTreeViewItem root = new UXTreeViewItem { Header = _designer.DesignObject.GetType().Name, DataContext = _designer.DesignObject, IsExpanded = true };
			AddChildren(root, _designer.DesignObject, 0);
			_tree.Items.Add(root);
		}

		/// <summary>The object or collection of the selected tree item.</summary>
		public object GetSelectionDataContext()
		{
			TreeViewItem item = _tree.SelectedItem as TreeViewItem;
			return item == null ? null : item.DataContext;
		}

		/// <summary>Shows the selected object's current values again.</summary>
		public void RefreshSelection()
		{
			_viewer.Show(GetSelectionDataContext());
		}

		/// <summary>The tree holds the settings objects and collections declared by the suite, two levels deep.</summary>
		private static void AddChildren(TreeViewItem parent, object value, int depth)
		{
			foreach (System.ComponentModel.PropertyDescriptor property in System.ComponentModel.TypeDescriptor.GetProperties(value))
			{
				if (depth > 1 || property.PropertyType.Namespace == null || !property.PropertyType.Namespace.StartsWith("NorroRa") || property.PropertyType.IsEnum)
					continue;
				object child = property.GetValue(value);
				if (child == null)
					continue;
				UXTreeViewItem item = new UXTreeViewItem { Header = property.Name, DataContext = child };
				if (!(child is IEnumerable))
					AddChildren(item, child, depth + 1);
				parent.Items.Add(item);
			}
		}
	}

	/// <summary>Lists the properties of one object, in a dock panel named ContainerRoot that pages may add to.</summary>
	public class PropertyViewer : ContentControl
	{
		private readonly Intersoft.Client.UI.Controls.DockPanel _root = new Intersoft.Client.UI.Controls.DockPanel();
		private readonly ItemsControl _properties = new ItemsControl();

		public PropertyViewer()
		{
			NameScope.SetNameScope(this, new NameScope());
			RegisterName("ContainerRoot", _root);
			_root.Children.Add(new ScrollViewer { Content = _properties });
			Content = _root;
		}

		public void Show(object value)
		{
			_properties.Items.Clear();
			if (value == null)
				return;
			foreach (System.ComponentModel.PropertyDescriptor property in System.ComponentModel.TypeDescriptor.GetProperties(value))
			{
				if (property.IsBrowsable)
					_properties.Items.Add(new TextBlock { Text = property.Name + ": " + property.GetValue(value) });
			}
		}
	}
}
