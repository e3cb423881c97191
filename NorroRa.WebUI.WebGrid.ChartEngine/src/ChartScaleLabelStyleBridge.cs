/*
 * Translates chart scale-label settings onto a Nevron scale label style. The angle goes through
 * its own bridge and text styling through the text style bridge. Content and range alignment are
 * mapped case by case, the offset is set only when given, and value offset and scale are copied as
 * they are.
 */
using Nevron.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
public class ChartScaleLabelStyleBridge: NorroRa.WebUI.WebUIBaseClass
{
	// methods
	// public method
	public static void ApplySettings(NorroRa.WebUI.WebGrid.Chart.ChartScaleLabelStyle settings, NScaleLabelStyle scaleLabelStyle)
	{
		// angle
		ChartScaleLabelAngleValueBridge.ApplySettings(settings.Angle, scaleLabelStyle);
		
		// content alignment		
		switch(settings.ContentAlignment)
		{
			case NorroRa.WebUI.WebGrid.Chart.ContentAlignment.BottomCenter:
				scaleLabelStyle.ContentAlignment = System.Drawing.ContentAlignment.BottomCenter;
				break;
			
			case NorroRa.WebUI.WebGrid.Chart.ContentAlignment.BottomLeft:
				scaleLabelStyle.ContentAlignment = System.Drawing.ContentAlignment.BottomLeft;
				break;	
					
			case NorroRa.WebUI.WebGrid.Chart.ContentAlignment.BottomRight:
				scaleLabelStyle.ContentAlignment = System.Drawing.ContentAlignment.BottomRight;
				break;	
					
			case NorroRa.WebUI.WebGrid.Chart.ContentAlignment.MiddleCenter:
				scaleLabelStyle.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
				break;

			case NorroRa.WebUI.WebGrid.Chart.ContentAlignment.MiddleLeft:
				scaleLabelStyle.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
				break;

			case NorroRa.WebUI.WebGrid.Chart.ContentAlignment.MiddleRight:
				scaleLabelStyle.ContentAlignment = System.Drawing.ContentAlignment.MiddleRight;
				break;

			case NorroRa.WebUI.WebGrid.Chart.ContentAlignment.TopCenter:
				scaleLabelStyle.ContentAlignment = System.Drawing.ContentAlignment.TopCenter;
				break;

			case NorroRa.WebUI.WebGrid.Chart.ContentAlignment.TopLeft:
				scaleLabelStyle.ContentAlignment = System.Drawing.ContentAlignment.TopLeft;
				break;

			case NorroRa.WebUI.WebGrid.Chart.ContentAlignment.TopRight:
				scaleLabelStyle.ContentAlignment = System.Drawing.ContentAlignment.TopRight;
				break;
		}
		
		// offset
		if(settings.Offset!=null) scaleLabelStyle.Offset = new Nevron.GraphicsCore.NLength(settings.Offset.Value);
		
		// range alignment
		switch(settings.RangeAlignment)
		{
			case NorroRa.WebUI.WebGrid.Chart.HorizontalAlign.Center:
				scaleLabelStyle.RangeAlignment = Nevron.HorzAlign.Center;
				break;

			case NorroRa.WebUI.WebGrid.Chart.HorizontalAlign.Left:
				scaleLabelStyle.RangeAlignment = Nevron.HorzAlign.Left;
				break;

			case NorroRa.WebUI.WebGrid.Chart.HorizontalAlign.Right:
				scaleLabelStyle.RangeAlignment = Nevron.HorzAlign.Right;
				break;
		}
		
		// text style		
		ChartTextStyleBridge.ApplySettings(settings.TextStyle, scaleLabelStyle.TextStyle);

		// offset
		scaleLabelStyle.ValueOffset = settings.ValueOffset;

		// scale
		scaleLabelStyle.ValueScale = settings.ValueScale;
	}
}

} // namespace NorroRa.WebUI.WebGrid.ChartEngine
