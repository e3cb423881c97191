#region Using directives

using System;
using NorroRa.WebUI.WebGrid.Chart;
using NorroRa.WebUI.WebGrid.Localization;
using Nevron.Chart;


#endregion

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
  /// <summary>
  /// Chart smooth line series settings.
  /// </summary>
  [Serializable()]
  public class ChartSeriesSmoothLineSettingsBridge : WebUIBaseClass
  {
    #region Methods

    #region ApplySettings(SeriesSmoothLine, NSmoothLineSeries)

    /// <summary>
    /// Applies the specified chart smooth line series settings.
    /// </summary>
    /// <param name="settings">Chart smooth line series settings.</param>
    /// <param name="series">Graphics smooth line series.</param>
    static public void ApplySettings(SeriesSmoothLine settings, NSmoothLineSeries series)
    {
      // Both arguments are required and are checked here before the shared smooth line bridge is
      // given them.
      if (settings == null)
      {
        throw (new ArgumentNullException("settings"));
      }
      if (series == null)
      {
        throw (new ArgumentNullException("series"));
      }

      SeriesSmoothLineBridge.ApplySettings(settings, series);
    }

    #endregion

    #endregion
  }
}
