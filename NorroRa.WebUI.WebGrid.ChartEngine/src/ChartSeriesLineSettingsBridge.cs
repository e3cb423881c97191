#region Using directives

using System;
using NorroRa.WebUI.WebGrid.Chart;
using NorroRa.WebUI.WebGrid.Localization;
using Nevron.Chart;

#endregion

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
  /// <summary>
  /// Chart line  series settings.
  /// </summary>
  [Serializable()]
  public class ChartSeriesLineSettingsBridge : WebUIBaseClass
  {
    #region Methods

    #region ApplySettings(SeriesLine, NLineSeries)

    /// <summary>
    /// Applies the specified chart line series settings.
    /// </summary>
    /// <param name="settings">Chart line series settings.</param>
    /// <param name="series">Graphics line series.</param>
    static public void ApplySettings(SeriesLine settings, NLineSeries series)
    {
      // Both arguments are required and are checked here before the shared line bridge is given
      // them.
      if (settings == null)
      {
        throw (new ArgumentNullException("settings"));
      }
      if (series == null)
      {
        throw (new ArgumentNullException("series"));
      }

      SeriesLineBridge.ApplySettings(settings, series);
    }

    #endregion

    #endregion
  }
}
