#region Using directives

using System;
using NorroRa.WebUI.WebGrid.Chart;
using NorroRa.WebUI.WebGrid.Localization;
using Nevron.Chart;


#endregion

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
  /// <summary>
  /// Chart bar series settings.
  /// </summary>
  [Serializable()]
  public class ChartSeriesBarSettingsBridge : WebUIBaseClass
  {
    #region Methods

    #region ApplySettings(SeriesBar, NBarSeries)

    /// <summary>
    /// Applies the specified chart bar series settings.
    /// </summary>
    /// <param name="settings">Chart bar series settings.</param>
    /// <param name="series">Graphics bar series.</param>
    static public void ApplySettings(SeriesBar settings, NBarSeries series)
    {
      // Both arguments are required and are checked here before the shared bar bridge is given
      // them.
      if (settings == null)
      {
        throw (new ArgumentNullException("settings"));
      }
      if (series == null)
      {
        throw (new ArgumentNullException("series"));
      }

      SeriesBarBridge.ApplySettings(settings, series);
    }

    #endregion

    #endregion
  }
}
