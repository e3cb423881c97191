using System;
using Nevron.GraphicsCore;
using Nevron.Chart;
using Nevron.UI.WebForm.Controls;
using Nevron.EnterpriseDataConnectivity;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
	/// <summary>
	/// Provides the Nevron engine to apply the properties from the SeriesPolar class.
	/// </summary>
	public class SeriesPolarBridge : SeriesBridge
	{
		#region ApplySettings(SeriesPolar settings, NPolarSeries series)
		/// <summary>
		/// Applies the NorroRa.WebUI.WebGrid.Chart.SeriesPolar settings to the given Nevron.Chart.NPolarSeries.
		/// </summary>
		/// <param name="settings">The NorroRa.WebUI.WebGrid.Chart.SeriesPolar that hold the settings.</param>
		/// <param name="series">The Nevron.Chart.NPolarSeries.</param>
		public static new void ApplySettings(SeriesPolar settings, NPolarSeries series)
		{
			// Validates both arguments before the base call, so a null argument fails before the
			// series is modified.
			if (settings == null)
				throw new ArgumentNullException("settings");

			if (series == null)
				throw new ArgumentNullException("series");

			SeriesBridge.ApplySettings(settings, series);

			// CloseContour is the only polar-specific setting that is copied.
			series.CloseContour = settings.CloseContour;
        }
		#endregion
	}
}
