// Stand-in for the outside WPF control library (Intersoft.Client.Framework): routed events, the
// selection control and the visual-tree helpers that the Metro editor calls.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

[assembly: System.Windows.Markup.XmlnsDefinition("http://intersoft.clientui.com/schemas", "Intersoft.Client.UI.Aqua")]

namespace Intersoft.Client.Framework
{
	public class ISRoutedEventArgs : RoutedEventArgs
	{
		public ISRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
		{
		}
	}

	public delegate void ISRoutedEventHandler(object sender, ISRoutedEventArgs e);

	public class SelectionChangedEventArgs : ISRoutedEventArgs
	{
		public SelectionChangedEventArgs(RoutedEvent routedEvent, object source, IList removedItems, IList addedItems) : base(routedEvent, source)
		{
			RemovedItems = removedItems;
			AddedItems = addedItems;
		}

		public IList AddedItems { get; private set; }
		public IList RemovedItems { get; private set; }
	}

	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

	/// <summary>An items control with one selected item that raises SelectionChangedEvent when it changes.</summary>
	public class ISSelectionControl : ItemsControl
	{
		public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent(
			"SelectionChanged", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(ISSelectionControl));

		public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
			"SelectedItem", typeof(object), typeof(ISSelectionControl), new PropertyMetadata(null, OnSelectedItemChanged));

		public object SelectedItem
		{
			get { return GetValue(SelectedItemProperty); }
			set { SetValue(SelectedItemProperty, value); }
		}

		private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((UIElement)d).RaiseEvent(new SelectionChangedEventArgs(SelectionChangedEvent, d,
				e.OldValue == null ? new object[0] : new[] { e.OldValue }, e.NewValue == null ? new object[0] : new[] { e.NewValue }));
		}
	}

	public class ISButton : Button
	{
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
			"IsChecked", typeof(bool), typeof(ISButton), new PropertyMetadata(false));

		public bool IsChecked
		{
			get { return (bool)GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}
	}

	public static class Utility
	{
		/// <summary>The nearest ancestor in the visual (or else logical) tree that is of the given type.</summary>
		public static DependencyObject FindVisualAncestor(DependencyObject element, Type type)
		{
			for (DependencyObject parent = Parent(element); parent != null; parent = Parent(parent))
			{
				if (type.IsInstanceOfType(parent))
					return parent;
			}
			return null;
		}

		private static DependencyObject Parent(DependencyObject element)
		{
			DependencyObject parent = element is Visual ? VisualTreeHelper.GetParent(element) : null;
			return parent ?? LogicalTreeHelper.GetParent(element);
		}

		/// <summary>Runs the action once on the dispatcher after the given number of seconds.</summary>
		public static void ExecuteTimeOut(double seconds, Action action)
		{
			DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(seconds) };
			timer.Tick += (s, e) => { timer.Stop(); action(); };
			timer.Start();
		}
	}
}
