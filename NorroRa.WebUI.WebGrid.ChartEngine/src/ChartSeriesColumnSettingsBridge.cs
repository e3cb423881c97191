#region Using directives

using System;
using NorroRa.WebUI.WebGrid.Chart;
using NorroRa.WebUI.WebGrid.Localization;
using Nevron.Chart;
using Nevron.GraphicsCore;


#endregion 

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
  /// <summary>
  /// Chart column series settings.
  /// </summary>
  [Serializable()]
  public class ChartSeriesColumnSettingsBridge : WebUIBaseClass
  {
    #region Methods

    #region ApplySettings(SeriesBar, NBarSeries)

    /// <summary>
    /// Applies the specified chart column series settings.
    /// </summary>
    /// <param name="settings">Chart column series settings.</param>
    /// <param name="series">Graphics bar series.</param>
    static public void ApplySettings(SeriesBar settings, NBarSeries series)
    {
      // Both arguments are required. Column series use the same bar bridge as bar series, so their
      // settings are applied identically.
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
