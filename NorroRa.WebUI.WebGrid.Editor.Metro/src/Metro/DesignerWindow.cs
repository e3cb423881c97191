using System;
using System.Windows;
using System.Windows.Controls;
using Intersoft.Client.Framework.Containers;
using Intersoft.Client.UI.Aqua.UXCollection;
using Intersoft.Client.UI.Navigation;
using NorroRa.WebUI.Editor.Metro.Views;
using NorroRa.WebUI.WebGrid;

namespace NorroRa.WebUI.Editor.Metro
{
	/// <summary>
	/// The Metro designer window: edits a design copy of a control on the pages that its editor
	/// initializer registers, and hands the copy to the initializer's Apply on OK.
	/// </summary>
	public class DesignerWindow : Window, IDesignerForm
	{
		/// <summary>Tree item header and the page registered under that name.</summary>
		private static readonly string[,] Pages =
		{
			{ "Data Source", "DataSource" }, { "Styles", "StylesSettings" }, { "Common Settings", "CommonSettings" },
			{ "Pivot Charting", "PivotChartSettings" }, { "Other Settings", "AdvancedSettings" }
		};

		private readonly IDependencyContainer _container = new DependencyContainer();
		private readonly TreeView _tree = new TreeView();
		private readonly ContentControl _page = new ContentControl();
		private readonly UXTabControl _tabs = new UXTabControl();

		public DesignerWindow(WebGridDesigner designer, System.Web.UI.WebControls.WebControl originalObject, System.Web.UI.WebControls.WebControl designObject, object initializer)
		{
			Designer = designer;
			OriginalObject = originalObject;
			DesignObject = designObject;
			Title = originalObject.ID + " Designer";
			// RegisterName in AddTab and below, and FindName in SetActiveTab, need this window to
			// have its own name scope, so it is set before any tab is added.
			NameScope.SetNameScope(this, new NameScope());

			// The initializer's Initialize(IDesignerForm) belongs to no interface: it is found by name.
			initializer.GetType().GetMethod("Initialize", new[] { typeof(IDesignerForm) }).Invoke(initializer, new object[] { this });

			// The tree lists only the pages the initializer registered, in the order of Pages, so
			// Initialize must have run before this loop.
			for (int i = 0; i < Pages.GetLength(0); i++)
			{
				if (_container.IsRegistered<IEditorContent>(Pages[i, 1]))
					_tree.Items.Add(new UXTreeViewItem { Header = Pages[i, 0], Tag = Pages[i, 1] });
			}
			// A cleared selection passes null, which ShowPage ignores.
			_tree.SelectedItemChanged += (s, e) => ShowPage(e.NewValue as TreeViewItem);
			DockPanel designerPage = new DockPanel();
			DockPanel.SetDock(_tree, Dock.Left);
			designerPage.Children.Add(_tree);
			designerPage.Children.Add(_page);
			AddTab("DesignerTab", "Designer", designerPage);
			// The Properties tab is added only when a "PropertyManager" page resolves; without it,
			// SetActiveTab("PropertyTab") leaves the current tab selected.
			IEditorContent properties = _container.Resolve<IEditorContent>("PropertyManager");
			if (properties != null)
			{
				properties.Initialize();
				AddTab("PropertyTab", "Properties", properties);
			}
			AddTab("LayoutManager", "Layout Manager", new TextBlock());
			RegisterName("MainTabControl", _tabs);

			StackPanel buttons = new StackPanel { Orientation = System.Windows.Controls.Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
			// OK applies before closing the dialog; Cancel only asks the registered transaction to
			// cancel and copies nothing back.
			buttons.Children.Add(Button("OK", (s, e) => { Apply(); DialogResult = true; }));
			buttons.Children.Add(Button("Cancel", (s, e) => { _container.Resolve<ISupportEditorTransaction>().Cancel(); DialogResult = false; }));
			buttons.Children.Add(Button("Apply", (s, e) => Apply()));
			DockPanel root = new DockPanel();
			DockPanel.SetDock(buttons, Dock.Bottom);
			root.Children.Add(buttons);
			root.Children.Add(_tabs);
			Content = root;
			// The first item is selected last, after the handler is attached, so its page shows on
			// open; with no registered page the right side stays empty.
			if (_tree.Items.Count > 0)
				((TreeViewItem)_tree.Items[0]).IsSelected = true;
		}

		public IDependencyContainer Container { get { return _container; } }
		public WebGridDesigner Designer { get; private set; }
		public object OriginalObject { get; private set; }
		public object DesignObject { get; private set; }
		public bool IsDirty { get; set; }

		/// <summary>Copies the design object's settings back to the original, then lets the registered transaction finish the work.</summary>
		public void Apply()
		{
			((WebGrid.WebGrid)OriginalObject).CopyFrom((WebGrid.WebGrid)DesignObject);
			// The copy into the original comes first, so the transaction receives an original that
			// already holds the design settings.
			_container.Resolve<ISupportEditorTransaction>().Apply((System.Web.UI.WebControls.WebControl)OriginalObject, (System.Web.UI.WebControls.WebControl)DesignObject);
			IsDirty = false;
		}

		public void SetActiveTreeItem(string header)
		{
			SetActiveTab("DesignerTab");
			foreach (TreeViewItem item in _tree.Items)
			{
				// Headers are the display names in Pages, such as "Styles", not the registered
				// names.
				if ((string)item.Header == header)
					item.IsSelected = true;
			}
		}

		public void SetActiveTab(string name)
		{
			UXTabItem tab = FindName(name) as UXTabItem;
			if (tab != null)
				_tabs.SelectedItem = tab;
		}

		/// <summary>The control of the page that hosts the edited control, by its ID.</summary>
		public object GetControl(string id)
		{
			// At page level the control is looked up on its Page, otherwise through its
			// design-time site's container; the result is null when neither is available.
			System.Web.UI.Control control = OriginalObject as System.Web.UI.Control;
			if (control != null && control.Page != null)
				return control.Page.FindControl(id);
			System.ComponentModel.IComponent component = OriginalObject as System.ComponentModel.IComponent;
			return component == null || component.Site == null || component.Site.Container == null ? null : component.Site.Container.Components[id];
		}

		private void ShowPage(TreeViewItem item)
		{
			if (item == null)
				return;
			// Tag holds the registered name; the page is initialized again on every selection.
			IEditorContent page = _container.Resolve<IEditorContent>((string)item.Tag);
			page.Initialize();
			_page.Content = page;
		}

		private void AddTab(string name, string header, object content)
		{
			UXTabItem tab = new UXTabItem { Header = header, Content = content };
			_tabs.Items.Add(tab);
			RegisterName(name, tab);
		}

		private static Button Button(string text, RoutedEventHandler click)
		{
			Button button = new Button { Content = text, MinWidth = 75, Margin = new Thickness(4) };
			button.Click += click;
			return button;
		}
	}
}
