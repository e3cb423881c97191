#region Using directives

using System;
using NorroRa.WebUI.WebGrid.Chart;
using NorroRa.WebUI.WebGrid.Localization;
using Nevron.Chart;


#endregion

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
  /// <summary>
  /// Chart scatter series settings.
  /// </summary>
  [Serializable()]
  public class ChartSeriesXYSettingsBridge : WebUIBaseClass
  {
    #region Methods

    #region ApplySettings(SeriesPoint, NPointSeries)

    /// <summary>
    /// Applies the specified chart scatter series settings.
    /// </summary>
    /// <param name="settings">Chart scatter series settings.</param>
    /// <param name="series">Graphics point series.</param>
    static public void ApplySettings(SeriesPoint settings, NPointSeries series)
    {
      // Both arguments are required. Scatter charts are applied as point series through the shared
      // point bridge.
      if (settings == null)
      {
        throw (new ArgumentNullException("settings"));
      }
      if (series == null)
      {
        throw (new ArgumentNullException("series"));
      }

      SeriesPointBridge.ApplySettings(settings, series);
    }

    #endregion

    #endregion
  }
}
