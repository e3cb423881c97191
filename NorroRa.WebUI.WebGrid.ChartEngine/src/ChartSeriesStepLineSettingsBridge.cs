#region Using directives

using System;
using NorroRa.WebUI.WebGrid.Chart;
using NorroRa.WebUI.WebGrid.Localization;
using Nevron.Chart;


#endregion

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
  /// <summary>
  /// Chart step line series settings.
  /// </summary>
  [Serializable()]
  public class ChartSeriesStepLineSettingsBridge : WebUIBaseClass
  {
    #region Methods

    #region ApplySettings(SeriesStepLine, NStepLineSeries)

    /// <summary>
    /// Applies the specified chart step line series settings.
    /// </summary>
    /// <param name="settings">Chart step line series settings.</param>
    /// <param name="series">Graphics step line series.</param>
    static public void ApplySettings(SeriesStepLine settings, NStepLineSeries series)
    {
      // Both arguments are required and are checked here before the shared step line bridge is
      // given them.
      if (settings == null)
      {
        throw (new ArgumentNullException("settings"));
      }
      if (series == null)
      {
        throw (new ArgumentNullException("series"));
      }

      SeriesStepLineBridge.ApplySettings(settings, series);
    }

    #endregion

    #endregion
  }
}
