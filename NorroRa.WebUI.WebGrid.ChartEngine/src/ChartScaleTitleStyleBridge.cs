/*
 * Copies chart scale title settings onto a Nevron scale title style. The angle goes through the
 * angle bridge and text styling through the text style bridge. Optional offsets become unit-less
 * lengths, ruler alignment is mapped by case, and the text is copied as is.
 */
using Nevron.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
public class ChartScaleTitleStyleBridge: NorroRa.WebUI.WebUIBaseClass
{
	// methods
	// public method
	public static void ApplySettings(NorroRa.WebUI.WebGrid.Chart.ChartScaleTitleStyle settings, NScaleTitleStyle scaleTitleStyle)
	{
		ChartScaleLabelAngleValueBridge.ApplySettings(settings.Angle, scaleTitleStyle);
		// Offset and RulerOffset are set only when given; otherwise the title style keeps its
		// current values.
		if(settings.Offset!=null) scaleTitleStyle.Offset = new Nevron.GraphicsCore.NLength(settings.Offset.Value);
		
		// ruler alignment		
		switch(settings.RulerAlignment)
		{
			case NorroRa.WebUI.WebGrid.Chart.HorizontalAlign.Center:
				scaleTitleStyle.RulerAlignment = Nevron.HorzAlign.Center;
				break;

			case NorroRa.WebUI.WebGrid.Chart.HorizontalAlign.Left:
				scaleTitleStyle.RulerAlignment = Nevron.HorzAlign.Left;
				break;

			case NorroRa.WebUI.WebGrid.Chart.HorizontalAlign.Right:
				scaleTitleStyle.RulerAlignment = Nevron.HorzAlign.Right;
				break;
		}
		
		if(settings.RulerOffset!=null) scaleTitleStyle.RulerOffset = new Nevron.GraphicsCore.NLength(settings.RulerOffset.Value);
		scaleTitleStyle.Text = settings.Text;
		ChartTextStyleBridge.ApplySettings(settings.TextStyle, scaleTitleStyle.TextStyle);
	}
}

} // namespace NorroRa.WebUI.WebGrid.ChartEngine
