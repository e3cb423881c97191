/*
 * Declares the handler signature for column set designer UI events.
 */
namespace NorroRa.WebUI.WebGrid.Editor.Forms {
    public delegate void ColumnSetDesignerUIEventHandler(object sender, ColumnSetDesignerEventArgs e);
}
