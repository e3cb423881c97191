/*
 * Dispatches grid postbacks; only ButtonClick is acted on, with its data split on the \x3
 * character into table name, button id and cell value for the grid's button event.
 */
using System;
using System.Web;
using NorroRa.WebUI.WebGrid;

internal class PostBackHandler
{
    #region Constructor
    public PostBackHandler()
    {}
    #endregion

    public void HandlePostBack(WebGrid obj, string args, string data)
    {
        switch (args)
        {
            case "ButtonClick":
                // Field 0 is ignored; fewer than four fields throws.
                string[] datas = data.Split("\x3".ToCharArray());
                string tableName = datas[1];
                string buttonId = datas[2];
                string val = datas[3];
                WebGridTable tbl = obj.GetTableByName(tableName);
                obj.OnButtonClick(tbl, tbl.Columns.GetNamedItem(buttonId), val);
                break;
        }

        return;
    }

    public void HandlePostData(WebGrid obj, string[] vars)
    { }
}
