#region Using directives

using System;
using NorroRa.WebUI.WebGrid.Chart;
using NorroRa.WebUI.WebGrid.Localization;
using Nevron.Chart;


#endregion

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
  /// <summary>
  /// Chart polar series settings.
  /// </summary>
  [Serializable()]
  public class ChartSeriesPolarSettingsBridge : WebUIBaseClass
  {
    #region Methods

    #region ApplySettings(SeriesPolar, NPolarSeries)

    /// <summary>
    /// Applies the specified chart polar series settings.
    /// </summary>
    /// <param name="settings">Chart polar series settings.</param>
    /// <param name="series">Graphics polar series.</param>
    static public void ApplySettings(SeriesPolar settings, NPolarSeries series)
    {
      // Both arguments are required and are checked here before the shared polar bridge is given
      // them.
      if (settings == null)
      {
        throw (new ArgumentNullException("settings"));
      }
      if (series == null)
      {
        throw (new ArgumentNullException("series"));
      }

      SeriesPolarBridge.ApplySettings(settings, series);
    }

    #endregion

    #endregion
  }
}
