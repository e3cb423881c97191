/*
 * Code-behind for a column set panel that only loads its XAML and implements no editor interface.
 */
using NorroRa.WebUI.Editor.Metro;
using System.Windows;
using System.Windows.Controls;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.Views
{
    public partial class ColumnsetPanel : UserControl
    {
        #region Constructors

        public ColumnsetPanel()
        {
            InitializeComponent();
        }

        #endregion
    }
}
