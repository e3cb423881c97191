/*
 * Marks the enclosing designer window dirty and passes edited values to the view model whenever
 * the user changes a checkbox, toggle, selection or text box inside a view type.
 * RegisterEventHandlers attaches class-level handlers for a view type. Each handler picks the
 * dependency property that holds the new value and hands it to SetDirty. SetDirty reads the
 * binding path and the current value from the source element, and does nothing unless the view
 * sits inside a DesignerWindow.
 */
using Intersoft.Client.Framework;
using Intersoft.Client.UI.Aqua;
using NorroRa.WebUI.Editor.Metro;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace NorroRa.WebUI.WebGrid.Editor.Metro
{
    /// <summary>
    /// Handler used for autocommit purpose.
    /// </summary>
    internal static class InputChangedEventHandler
    {
        #region Methods

        /// <summary>
        /// Class handlers cover every instance of viewType, so one call per view type is enough.
        /// </summary>
        internal static void RegisterEventHandlers(System.Type viewType)
        {
            EventManager.RegisterClassHandler(viewType, UXToggleButton.CheckedStateChangedEvent, new ISRoutedEventHandler(OnCheckBoxChanged));
            EventManager.RegisterClassHandler(viewType, UXToggleButton.CheckedStateChangedEvent, new ISRoutedEventHandler(OnCheckBoxChanged));
            EventManager.RegisterClassHandler(viewType, ISSelectionControl.SelectionChangedEvent, new Intersoft.Client.Framework.SelectionChangedEventHandler(OnSelectionChanged));

            // Text edits are caught on KeyUp, so the value that is read already includes the key
            // just typed.
            EventManager.RegisterClassHandler(viewType, TextBox.KeyUpEvent, new KeyEventHandler(OnTextChanged));
        }

        internal static void OnCheckBoxChanged(object sender, ISRoutedEventArgs e)
        {
            // A UXCheckBox keeps its state in CheckedStateProperty; any other toggle source is
            // read through ISButton.IsCheckedProperty.
            SetDirty(sender, e.OriginalSource, e.OriginalSource is UXCheckBox ? UXToggleButton.CheckedStateProperty : ISButton.IsCheckedProperty);
        }

        internal static void OnSelectionChanged(object sender, Intersoft.Client.Framework.SelectionChangedEventArgs e)
        {
            SetDirty(sender, e.OriginalSource, ISSelectionControl.SelectedItemProperty);
        }

        internal static void OnTextChanged(object sender, KeyEventArgs e)
        {
            // Navigation, modifier and function keys are ignored; any other key, including
            // Backspace and Delete, counts as an edit.
            switch (e.Key)
            {
                case Key.Escape:
                case Key.Enter:
                case Key.Up:
                case Key.Down:
                case Key.Left:
                case Key.Right:
                case Key.Tab:
                case Key.CapsLock:
                case Key.LeftShift:
                case Key.LeftAlt:
                case Key.LeftCtrl:
                case Key.LWin:
                case Key.PageUp:
                case Key.PageDown:
                case Key.Home:
                case Key.End:
                case Key.F1:
                case Key.F2:
                case Key.F3:
                case Key.F4:
                case Key.F5:
                case Key.F6:
                case Key.F7:
                case Key.F8:
                case Key.F9:
                case Key.F10:
                case Key.F11:
                case Key.F12:
                    break;
                default:
                    SetDirty(sender, e.OriginalSource, TextBox.TextProperty);
                    break;
            }
        }

        /// <summary>
        /// Only a source with a binding on the property reaches the view model, and only with that
        /// binding's path. For example, a text box bound to "ViewName" gives
        /// OnControlPropertyChanged("ViewName", its Text). The dirty flag is set whenever a
        /// DesignerWindow ancestor is found, even without a view model or binding.
        /// </summary>
        private static void SetDirty(object userControl, object source, DependencyProperty property)
        {
            UserControl userControlView = userControl as UserControl;
            DesignerWindow designerView = Utility.FindVisualAncestor(userControlView, typeof(DesignerWindow)) as DesignerWindow;
            if (designerView != null)
            {
                IControlPropertyChanged viewModel = userControlView.DataContext as IControlPropertyChanged;
                if (viewModel != null)
                {
                    BindingExpression bindingExpression = (source as FrameworkElement).GetBindingExpression(property);
                    if (bindingExpression != null)
                        viewModel.OnControlPropertyChanged(bindingExpression.ParentBinding.Path.Path, (source as FrameworkElement).GetValue(property));
                }

                designerView.IsDirty = true;
            }
        }

        #endregion
    }
}
