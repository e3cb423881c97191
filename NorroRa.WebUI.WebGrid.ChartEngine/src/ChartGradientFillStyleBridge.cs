/*
 * Copies a chart gradient-fill description onto a Nevron gradient fill style and reports whether
 * it set any colour. The style and variant enums are mapped case by case. The begin and end
 * colours are copied only when they are not Color.Empty. The texture bridge then adds transparency
 * and texture mapping, so the gradient's own fields are written before the shared texture ones.
 */
using System;
using Nevron.GraphicsCore;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{

public class ChartGradientFillStyleBridge: ChartTextureFillStyleBridge
{
	// methods
	// public method
	public static bool ApplySettings(ChartGradientFillStyle settings, NGradientFillStyle gradientFillStyle)
	{
		// Both arguments are checked before any property of gradientFillStyle is changed.
		if(settings==null) throw new ArgumentNullException("settings");
		if(gradientFillStyle==null) throw new ArgumentNullException("gradientFillStyle");

		bool colorIsSettings = false;

		// A style value with no matching case leaves the current Style untouched, and the variant
		// switch below works the same way.
		switch(settings.Style)
		{
			case NorroRa.WebUI.WebGrid.Chart.GradientStyle.DiagonalDown:
				gradientFillStyle.Style = Nevron.GraphicsCore.GradientStyle.DiagonalDown;
				break;

			case NorroRa.WebUI.WebGrid.Chart.GradientStyle.DiagonalUp:
				gradientFillStyle.Style = Nevron.GraphicsCore.GradientStyle.DiagonalUp;
				break;

			case NorroRa.WebUI.WebGrid.Chart.GradientStyle.FromCenter:
				gradientFillStyle.Style = Nevron.GraphicsCore.GradientStyle.FromCenter;
				break;

			case NorroRa.WebUI.WebGrid.Chart.GradientStyle.FromCorner:
				gradientFillStyle.Style = Nevron.GraphicsCore.GradientStyle.FromCorner;
				break;

			case NorroRa.WebUI.WebGrid.Chart.GradientStyle.Horizontal:
				gradientFillStyle.Style = Nevron.GraphicsCore.GradientStyle.Horizontal;
				break;

			case NorroRa.WebUI.WebGrid.Chart.GradientStyle.Vertical:
				gradientFillStyle.Style = Nevron.GraphicsCore.GradientStyle.Vertical;
				break;
		}

		switch(settings.Variant)
		{
			case NorroRa.WebUI.WebGrid.Chart.GradientVariant.Variant1:
				gradientFillStyle.Variant = Nevron.GraphicsCore.GradientVariant.Variant1;
				break;

			case NorroRa.WebUI.WebGrid.Chart.GradientVariant.Variant2:
				gradientFillStyle.Variant = Nevron.GraphicsCore.GradientVariant.Variant2;
				break;

			case NorroRa.WebUI.WebGrid.Chart.GradientVariant.Variant3:
				gradientFillStyle.Variant = Nevron.GraphicsCore.GradientVariant.Variant3;
				break;

			case NorroRa.WebUI.WebGrid.Chart.GradientVariant.Variant4:
				gradientFillStyle.Variant = Nevron.GraphicsCore.GradientVariant.Variant4;
				break;
		}

		// Color.Empty counts as unset, so the engine's existing colour stays. For example,
		// BeginColor red with EndColor empty sets only BeginColor and still returns true.
		if(settings.BeginColor!=System.Drawing.Color.Empty)
		{
			gradientFillStyle.BeginColor = settings.BeginColor;
			colorIsSettings = true;
		}
		if(settings.EndColor!=System.Drawing.Color.Empty)
		{
			gradientFillStyle.EndColor = settings.EndColor;
			colorIsSettings = true;
		}

		// base
		ChartTextureFillStyleBridge.ApplySettings(settings, gradientFillStyle);

		// True when at least one of the two colours came from settings, false when both were
		// Color.Empty.
		return colorIsSettings;
	}
}

} // namespace NorroRa.WebUI.WebGrid.ChartEngine
