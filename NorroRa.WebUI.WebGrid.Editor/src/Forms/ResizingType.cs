/*
 * Names the two resizing directions, vertical and horizontal.
 */
namespace NorroRa.WebUI.WebGrid.Editor.Forms {
    enum ResizingType { 
        Vertical,
        Horizontal
    }
}
