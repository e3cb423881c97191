using System;
using System.Web.UI;

namespace NorroRa.WebUI.WebGrid
{
/// <summary>
/// Base event arguments class.
/// </summary>
public class BaseEventArgs : EventArgs
{
    #region Constructor
    public BaseEventArgs()
    {}
    #endregion

    #region Properties

    /// <summary>
    /// Constrains recurring most client events.
    /// If a user onclick client event returns false, it won't be invoked
    /// and consequently the grid won't be refreshed.
    /// </summary>
    public bool ReturnValue
    {
        get
        {
            return _returnValue;
        }
        set
        {
            _returnValue = value;
        }
    }
    /// <summary>
    /// Defaults to true so an event proceeds unless a handler sets it to false.
    /// </summary>
    private bool _returnValue = true;

    #endregion
}
}
