/*
 * Copies a grid chart image frame's settings onto a Nevron image frame style in one pass. Plain
 * values such as colors and edge percentages are assigned directly. Nested border, margin, fill
 * and shadow settings are handed to their own bridge classes, and each bridge writes into the
 * sub-object the engine frame already holds. Last, the frame type is translated case by case
 * between two enums whose members share names.
 */
using System;
using Nevron.GraphicsCore;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{

/// <summary>
/// Copies every image frame setting onto a Nevron image frame. Neither argument is checked for
/// null, and every nested settings object must also be non-null.
/// </summary>
public class ChartImageFrameStyleBridge: NorroRa.WebUI.WebUIBaseClass
{
	// methods
	// public method
	public static void ApplySettings(ChartImageFrameStyle settings, NImageFrameStyle imageFrameStyle)
	{
		// The background color is assigned even when it is Color.Empty, unlike the stroke and
		// material bridges.
		imageFrameStyle.BackgroundColor = settings.BackgroundColor;
		// The main, dark and light borders all go through the same stroke bridge, and each writes
		// into its own engine sub-object, so changing how strokes map affects all three at once.
		ChartStrokeStyleBridge.ApplySettings(settings.BorderStyle, imageFrameStyle.BorderStyle);
		// Corner margins and tube margins both use the margin bridge, which writes into the margin
		// objects the engine frame already owns.
		ChartMarginValueBridge.ApplySettings(settings.CornerMargins, imageFrameStyle.CornerMargins);
		ChartStrokeStyleBridge.ApplySettings(settings.DarkBorderStyle, imageFrameStyle.DarkBorderStyle);
		// The fill bridge is given the frame's FillStyle object here, whereas the marker bridge
		// passes the marker itself as the fill target.
		ChartFillStyleBridge.ApplySettings(settings.FillStyle, imageFrameStyle.FillStyle);				
		// Inner and outer edge percentages are copied as they are, and no range check is made on
		// them at this point.
		imageFrameStyle.InnerEdgePercent = settings.InnerEdgePercent;
		ChartStrokeStyleBridge.ApplySettings(settings.LightBorderStyle, imageFrameStyle.LightBorderStyle);
		imageFrameStyle.LightColor = settings.LightColor;
		// A null length keeps the engine's existing light effect size.
		if(settings.LightEffectSize!=null) imageFrameStyle.LightEffectSize = new NLength(settings.LightEffectSize.Value);
		imageFrameStyle.OuterEdgePercent = settings.OuterEdgePercent;
		// The shadow color goes through the NColorF string form to become an NColor.
		imageFrameStyle.ShadowColor = NColor.FromString(new NColorF(settings.ShadowColor).ToString());			
		// The shadow style is applied separately from the shadow color set just above.
		ChartShadowStyleBridge.ApplySettings(settings.ShadowStyle, imageFrameStyle.ShadowStyle);
		ChartMarginValueBridge.ApplySettings(settings.TubeMargins, imageFrameStyle.TubeMargins);

		// type
		switch(settings.Type)
		{
			// With no default branch, a type value that matches none of these cases leaves the
			// engine frame's existing Type unchanged.
			case NorroRa.WebUI.WebGrid.Chart.ImageFrameType.Bevel:				
				imageFrameStyle.Type = Nevron.GraphicsCore.ImageFrameType.Bevel;	
				break;

			case NorroRa.WebUI.WebGrid.Chart.ImageFrameType.Drop:
				imageFrameStyle.Type = Nevron.GraphicsCore.ImageFrameType.Drop;	
				break;

			case NorroRa.WebUI.WebGrid.Chart.ImageFrameType.Emboss:
				imageFrameStyle.Type = Nevron.GraphicsCore.ImageFrameType.Emboss;	
				break;

			case NorroRa.WebUI.WebGrid.Chart.ImageFrameType.Notch:
				imageFrameStyle.Type = Nevron.GraphicsCore.ImageFrameType.Notch;	
				break;

			case NorroRa.WebUI.WebGrid.Chart.ImageFrameType.RoundedBevel:
				imageFrameStyle.Type = Nevron.GraphicsCore.ImageFrameType.RoundedBevel;	
				break;

			case NorroRa.WebUI.WebGrid.Chart.ImageFrameType.RoundedDrop:
				imageFrameStyle.Type = Nevron.GraphicsCore.ImageFrameType.RoundedDrop;	
				break;

			case NorroRa.WebUI.WebGrid.Chart.ImageFrameType.RoundedEmboss:
				imageFrameStyle.Type = Nevron.GraphicsCore.ImageFrameType.RoundedEmboss;	
				break;

			case NorroRa.WebUI.WebGrid.Chart.ImageFrameType.RoundedNotch:
				imageFrameStyle.Type = Nevron.GraphicsCore.ImageFrameType.RoundedNotch;	
				break;

			case NorroRa.WebUI.WebGrid.Chart.ImageFrameType.RoundedThinBevel:
				imageFrameStyle.Type = Nevron.GraphicsCore.ImageFrameType.RoundedThinBevel;	
				break;

			case NorroRa.WebUI.WebGrid.Chart.ImageFrameType.RoundedThinDrop:
				imageFrameStyle.Type = Nevron.GraphicsCore.ImageFrameType.RoundedThinDrop;	
				break;
				
			case NorroRa.WebUI.WebGrid.Chart.ImageFrameType.RoundedThinEmboss:
				imageFrameStyle.Type = Nevron.GraphicsCore.ImageFrameType.RoundedThinEmboss;	
				break;

			case NorroRa.WebUI.WebGrid.Chart.ImageFrameType.ThinBevel:
				imageFrameStyle.Type = Nevron.GraphicsCore.ImageFrameType.ThinBevel;	
				break;

			case NorroRa.WebUI.WebGrid.Chart.ImageFrameType.ThinDrop:
				imageFrameStyle.Type = Nevron.GraphicsCore.ImageFrameType.ThinDrop;						
				break;

			case NorroRa.WebUI.WebGrid.Chart.ImageFrameType.ThinEmboss:
				imageFrameStyle.Type = Nevron.GraphicsCore.ImageFrameType.ThinEmboss;	
				break;
		}
	}
}

} // namespace NorroRa.WebUI.WebGrid.ChartEngine
