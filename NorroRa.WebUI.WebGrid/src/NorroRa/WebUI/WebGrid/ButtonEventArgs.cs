using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing.Design;

namespace NorroRa.WebUI.WebGrid
{
/// <summary>
/// Button cell button press event arguments class.
/// </summary>
public class ButtonEventArgs : BaseEventArgs
{
    #region Constructor
    /// <summary>
    /// Internal so that only the grid creates these arguments; all values are fixed after
    /// construction.
    /// </summary>
    internal ButtonEventArgs(WebGridTable table, WebGridColumn column, string cellValue)
    {
        this.column = column;
        this.table = table;
        this.cellValue = cellValue;
    }
    #endregion

    #region Properties

    private WebGridTable table = null;
    private WebGridColumn column = null;
    /// <summary>
    /// Holds the value posted from the browser, so it is always text whatever the column type.
    /// </summary>
    private string cellValue = null;

    /// <summary>
    /// Return a reference to the button column that was pressed.
    /// </summary>
    public WebGridColumn Column
    {
        get
        {
            return column;
        }
    }

    /// <summary>
    /// Return a reference to a table of which button column was pressed.
    /// </summary>
    public WebGridTable Table
    {
        get
        {
            return table;
        }
    }

    /// <summary>
    /// Return string value of a cell.
    /// </summary>
    public string CellValue
    {
        get
        {
            return cellValue;
        }
    }

    #endregion
}
}
