#region Using directives

using System;
using NorroRa.WebUI.WebGrid.Chart;
using NorroRa.WebUI.WebGrid.Localization;
using Nevron.Chart;


#endregion

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
  /// <summary>
  /// Chart radar series settings.
  /// </summary>
  [Serializable()]
  public class ChartSeriesRadarSettingsBridge : WebUIBaseClass
  {
    #region Methods

    #region ApplySettings(SeriesRadar, NRadarSeries)

    /// <summary>
    /// Applies the specified chart radar series settings.
    /// </summary>
    /// <param name="settings">Chart radar series settings.</param>
    /// <param name="series">Graphics radar series.</param>
    static public void ApplySettings(SeriesRadar settings, NRadarSeries series)
    {
      // Both arguments are required and are checked here before the shared radar bridge is given
      // them.
      if (settings == null)
      {
        throw (new ArgumentNullException("settings"));
      }
      if (series == null)
      {
        throw (new ArgumentNullException("series"));
      }

      SeriesRadarBridge.ApplySettings(settings, series);
    }

    #endregion

    #endregion
  }
}
