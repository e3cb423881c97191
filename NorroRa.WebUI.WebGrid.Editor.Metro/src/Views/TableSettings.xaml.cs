/*
 * Code-behind for the table settings panel; it loads its XAML and sets no DataContext itself.
 */
using NorroRa.WebUI.Editor.Metro;
using NorroRa.WebUI.WebGrid.Editor.Metro.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.Views
{
    public partial class TableSettings : UserControl, IEditorContent
    {
        #region Constructors

        public TableSettings()
        {
            InitializeComponent();
        }

        #endregion

        #region Static Constructors

        static TableSettings()
        {
            // A static constructor runs once per type, so this registration is not repeated for
            // each panel.
            InputChangedEventHandler.RegisterEventHandlers(typeof(TableSettings));
        }

        #endregion

        #region IEditorContent Members

        public void Initialize()
        {
        }

        #endregion

    }

}
