#region Using directives

using System;
using NorroRa.WebUI.WebGrid.Chart;
using NorroRa.WebUI.WebGrid.Localization;
using Nevron.Chart;

#endregion

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
  /// <summary>
  /// Chart bubble series settings.
  /// </summary>
  [Serializable()]
  public class ChartSeriesBubbleSettingsBridge : WebUIBaseClass
  {
    #region Methods

    #region ApplySettings(SeriesBubble, NBubbleSeries)

    /// <summary>
    /// Applies the specified chart bubble series settings.
    /// </summary>
    /// <param name="settings">Chart bubble series settings.</param>
    /// <param name="series">Graphics bubble series.</param>
    static public void ApplySettings(SeriesBubble settings, NBubbleSeries series)
    {
      // Both arguments are required and are checked here before the shared bubble bridge is given
      // them.
      if (settings == null)
      {
        throw (new ArgumentNullException("settings"));
      }
      if (series == null)
      {
        throw (new ArgumentNullException("series"));
      }

      SeriesBubbleBridge.ApplySettings(settings, series);
    }

    #endregion

    #endregion
  }
}
