#region Using directives

using System;
using NorroRa.WebUI.WebGrid.Chart;
using NorroRa.WebUI.WebGrid.Localization;
using Nevron.Chart;


#endregion

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
  /// <summary>
  /// Chart stock series settings.
  /// </summary>
  [Serializable()]
  public class ChartSeriesStockSettingsBridge : WebUIBaseClass
  {
    #region Methods

    #region ApplySettings(SeriesStock, NStockSeries)

    /// <summary>
    /// Applies the specified chart stock series settings.
    /// </summary>
    /// <param name="settings">Chart stock series settings.</param>
    /// <param name="series">Graphics stock series.</param>
    static public void ApplySettings(SeriesStock settings, NStockSeries series)
    {
      // Both arguments are required and are checked here before the shared stock bridge is given
      // them.
      if (settings == null)
      {
        throw (new ArgumentNullException("settings"));
      }
      if (series == null)
      {
        throw (new ArgumentNullException("series"));
      }

      SeriesStockBridge.ApplySettings(settings, series);
    }

    #endregion

    #endregion
  }
}
