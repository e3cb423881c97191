// Stand-in for the outside WPF control library (Intersoft.Client.UI.*): the controls the Metro
// editor names, each derived from the matching WPF control.
using System.Windows;
using System.Windows.Controls.Primitives;
using Intersoft.Client.Framework;

namespace Intersoft.Client.UI.Aqua
{
	/// <summary>A toggle button whose checked state is a dependency property raising CheckedStateChangedEvent.</summary>
	public class UXToggleButton : ToggleButton
	{
		public static readonly RoutedEvent CheckedStateChangedEvent = EventManager.RegisterRoutedEvent(
			"CheckedStateChanged", RoutingStrategy.Bubble, typeof(ISRoutedEventHandler), typeof(UXToggleButton));

		public static readonly DependencyProperty CheckedStateProperty = DependencyProperty.Register(
			"CheckedState", typeof(bool?), typeof(UXToggleButton), new PropertyMetadata(false, OnCheckedStateChanged));

		public bool? CheckedState
		{
			get { return (bool?)GetValue(CheckedStateProperty); }
			set { SetValue(CheckedStateProperty, value); }
		}

		protected override void OnToggle()
		{
			base.OnToggle();
			CheckedState = IsChecked;
		}

		private static void OnCheckedStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			UXToggleButton button = (UXToggleButton)d;
			button.IsChecked = (bool?)e.NewValue;
			button.RaiseEvent(new ISRoutedEventArgs(CheckedStateChangedEvent, button));
		}
	}

	public class UXCheckBox : UXToggleButton
	{
	}
}

namespace Intersoft.Client.UI.Aqua.UXCollection
{
	public class UXTreeViewItem : System.Windows.Controls.TreeViewItem
	{
	}
}

namespace Intersoft.Client.UI.Navigation
{
	public class UXTabControl : System.Windows.Controls.TabControl
	{
		/// <summary>The selected tab item.</summary>
		public object SelectedElement
		{
			get { return ItemContainerGenerator.ContainerFromItem(SelectedItem) ?? SelectedItem; }
		}
	}

	public class UXTabItem : System.Windows.Controls.TabItem
	{
		/// <summary>The tab's content, once it has been set.</summary>
		public object TabContent
		{
			get { return Content; }
		}
	}
}

namespace Intersoft.Client.UI.Controls
{
	public enum Dock
	{
		Left = System.Windows.Controls.Dock.Left,
		Top = System.Windows.Controls.Dock.Top,
		Right = System.Windows.Controls.Dock.Right,
		Bottom = System.Windows.Controls.Dock.Bottom
	}

	public class DockPanel : System.Windows.Controls.DockPanel
	{
		public static void SetDock(UIElement element, Dock dock)
		{
			System.Windows.Controls.DockPanel.SetDock(element, (System.Windows.Controls.Dock)dock);
		}
	}
}
