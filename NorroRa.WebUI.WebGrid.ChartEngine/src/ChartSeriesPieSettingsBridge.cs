#region Using directives

using System;
using NorroRa.WebUI.WebGrid.Chart;
using NorroRa.WebUI.WebGrid.Localization;
using Nevron.Chart;


#endregion

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
  /// <summary>
  /// Chart pie series settings.
  /// </summary>
  [Serializable()]
  public class ChartSeriesPieSettingsBridge : WebUIBaseClass
  {
    #region Methods

    #region ApplySettings(SeriesPie, NPieSeries)

    /// <summary>
    /// Applies the specified chart pie series settings.
    /// </summary>
    /// <param name="settings">Chart pie series settings.</param>
    /// <param name="series">Graphics pie series.</param>
    static public void ApplySettings(SeriesPie settings, NPieSeries series)
    {
      // Both arguments are required. The pie bridge used here is also used for doughnut series.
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
