/*
 * Lets the table settings panel switch column sets on or off for a WebGridTable and open the
 * column set designer for it. EnableColumnSet reads and writes the table's RowLayout directly, and
 * the designer command is enabled only while that layout is ColumnSet. After the designer dialog
 * closes with OK, the property manager tab is refreshed so it shows the edited table.
 */
using NorroRa.WebUI.Editor.Metro;
using NorroRa.WebUI.Editor.Metro.Views;
using PropertyManager = NorroRa.WebUI.Editor.Metro.Views.PropertyManager;
using Intersoft.Client.Framework.Input;
using NorroRa.WebUI.WebGrid.Editor.Metro.Views;
using Intersoft.Client.UI.Navigation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.ViewModels
{
    public class TableSettingsViewModel : ControlViewModelBase
    {
        private WebGridTable _table;

        public TableSettingsViewModel(DesignerWindow designer, WebGridTable table)
            : base(designer)
        {               
            _table = table;

            // CanExecute re-reads EnableColumnSet each time it is queried, so it follows RowLayout
            // changes made through this view model.
            ShowColumnSetDesignerCommand = new DelegateCommand(ExecuteShowColumnSetDesigner, CanExecuteShowColumnSetDesigner);
        }

        #region Table
        
        public WebGridTable Table
        {
            get { return _table; }
        }

        #endregion

        #region EnableColumnSet

        /// <summary>
        /// Column sets are on exactly when the table's row layout is ColumnSet; turning it off always
        /// sets PlainColumn.
        /// </summary>
        public bool EnableColumnSet
        {
            get { return Table.RowLayout == RowLayoutMode.ColumnSet; }
            set 
            {
                if (value)
                {
                    Table.RowLayout = RowLayoutMode.ColumnSet;
                }
                else
                {
                    Table.RowLayout = RowLayoutMode.PlainColumn;
                }

                // Without this notification, a button bound to the command would keep its old
                // enabled state after the toggle.
                ShowColumnSetDesignerCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region ShowColumnSetDesignerCommand

        public DelegateCommand ShowColumnSetDesignerCommand { get; set; }
        private bool CanExecuteShowColumnSetDesigner(object parameter)
        {
            return EnableColumnSet;
        }
        private void ExecuteShowColumnSetDesigner(object parameter)
        {
            ColumnSetDesigner designer = new ColumnSetDesigner(Table);
            // Blocks until the Windows Forms dialog closes; any result other than OK leaves the
            // property grid as it was.
            DialogResult result = designer.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                UXTabItem tab = DesignerView.FindName("PropertyTab") as UXTabItem;
                PropertyManager manager = tab.Content as PropertyManager;
                manager.RefreshSelection();
            }
            
        }

        #endregion

        

    }

}
