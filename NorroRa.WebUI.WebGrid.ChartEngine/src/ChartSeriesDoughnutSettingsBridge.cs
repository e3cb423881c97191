#region Using directives

using System;
using NorroRa.WebUI.WebGrid.Chart;
using NorroRa.WebUI.WebGrid.Localization;
using Nevron.Chart;


#endregion

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
  /// <summary>
  /// Chart doughnut series settings.
  /// </summary>
  [Serializable()]
  public class ChartSeriesDoughnutSettingsBridge : WebUIBaseClass
  {
    #region Methods

    #region ApplySettings(SeriesPie, NPieSeries)

    /// <summary>
    /// Applies the specified chart doughnut series settings.
    /// </summary>
    /// <param name="settings">Chart doughnut series settings.</param>
    /// <param name="series">Graphics pie series.</param>
    static public void ApplySettings(SeriesPie settings, NPieSeries series)
    {
      // Both arguments are required. Doughnut series go through the same pie bridge as pie series.
      if (settings == null)
      {
        throw (new ArgumentNullException("settings"));
      }
      if (series == null)
      {
        throw (new ArgumentNullException("series"));
      }

      SeriesPieBridge.ApplySettings(settings, series);
    }

    #endregion

    #endregion
  }
}
