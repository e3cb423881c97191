/*
 * Code-behind for the column settings panel; it loads its XAML but sets no DataContext itself.
 */
using NorroRa.WebUI.Editor.Metro;
using NorroRa.WebUI.WebGrid.Editor.Metro.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.Views
{
    public partial class ColumnSettings : UserControl, IEditorContent
    {
        #region Constructors

        public ColumnSettings()
        {
            InitializeComponent();
        }

        #endregion

        #region Static Constructors

        static ColumnSettings()
        {
            // Runs once for the type, before the first panel is built, so this call is not
            // repeated per instance.
            InputChangedEventHandler.RegisterEventHandlers(typeof(ColumnSettings));
        }

        #endregion

        #region IEditorContent Members

        /// <summary>
        /// Required by IEditorContent; it performs no work.
        /// </summary>
        public void Initialize()
        {
        }

        #endregion

    }

}
