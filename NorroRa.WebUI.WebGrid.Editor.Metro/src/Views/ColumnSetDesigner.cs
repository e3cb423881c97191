/*
 * Declares the two resizing directions and the delegate signature for column set designer events.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.Views
{
    enum ResizingType
    {
        Vertical,

        Horizontal
    }

    public delegate void ColumnSetDesignerUIEventHandler(object sender, ColumnSetDesignerEventArgs e);
}
