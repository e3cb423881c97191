/*
 * Applies a chart tooltip to a Nevron interactivity style, but only when interactivity is enabled.
 */
using Nevron.GraphicsCore;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
public class ChartInteractiveStyleBridge: NorroRa.WebUI.WebUIBaseClass
{
	// methods
	public static void ApplySettings(ChartInteractiveStyle settings, NInteractivityStyle interactivityStyle)
	{
		// enabled ?
		if(settings.Enabled)
		{
			// interactivity style settings			
			interactivityStyle.Tooltip.Text = settings.ToolTip;
		}
	}
}

} // namespace NorroRa.WebUI.WebGrid.ChartEngine
