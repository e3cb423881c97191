#region Using directives

using System;
using NorroRa.WebUI.WebGrid.Chart;
using NorroRa.WebUI.WebGrid.Localization;
using Nevron.Chart;


#endregion

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
  /// <summary>
  /// Chart area series settings.
  /// </summary>
  [Serializable()]
  public class ChartSeriesAreaSettingsBridge : WebUIBaseClass
  {
    #region Methods

    #region ApplySettings(SeriesArea, NAreaSeries)

    /// <summary>
    /// Applies the specified chart area series settings.
    /// </summary>
    /// <param name="settings">Chart area series settings.</param>
    /// <param name="series">Graphics area series.</param>
    static public void ApplySettings(SeriesArea settings, NAreaSeries series)
    {
      // Both arguments are required and are checked here before the shared area bridge is given
      // them.
      if (settings == null)
      {
        throw (new ArgumentNullException("settings"));
      }
      if (series == null)
      {
        throw (new ArgumentNullException("series"));
      }

      SeriesAreaBridge.ApplySettings(settings, series);
    }

    #endregion

    #endregion
  }
}
