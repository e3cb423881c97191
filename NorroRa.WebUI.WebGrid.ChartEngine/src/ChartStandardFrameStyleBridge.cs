/*
 * Configures a Nevron standard frame from chart settings in one of two modes. With
 * UsePredefinedFrameStyle set, only the named preset is applied and every bevel and border field
 * is ignored. Otherwise those fields are written one by one and no preset is applied. The inner
 * and outer parts follow the same shape: two bevel colours, a bevel style, an optional bevel
 * width, a border colour and an optional border width.
 */
using Nevron.GraphicsCore;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
public class ChartStandardFrameStyleBridge: NorroRa.WebUI.WebUIBaseClass
{
	// methods
	// public method
	public static void ApplySettings(ChartStandardFrameStyle settings, NStandardFrameStyle standardFrameStyle)
	{
		// The two branches exclude each other, so this flag alone decides which fields matter. A
		// preset value with no case leaves the frame unchanged.
		if(settings.UsePredefinedFrameStyle)
		{
			// predefined style
			switch(settings.PredefinedFrameStyle)
			{
				case NorroRa.WebUI.WebGrid.Chart.PredefinedStandardFrame.Border:
					standardFrameStyle.SetPredefinedFrameStyle(Nevron.GraphicsCore.PredefinedStandardFrame.Border);
					break;

				case NorroRa.WebUI.WebGrid.Chart.PredefinedStandardFrame.DoubleBorder:
					standardFrameStyle.SetPredefinedFrameStyle(Nevron.GraphicsCore.PredefinedStandardFrame.DoubleBorder);
					break;

				case NorroRa.WebUI.WebGrid.Chart.PredefinedStandardFrame.DoubleEmboss:
					standardFrameStyle.SetPredefinedFrameStyle(Nevron.GraphicsCore.PredefinedStandardFrame.DoubleEmboss);
					break;

				case NorroRa.WebUI.WebGrid.Chart.PredefinedStandardFrame.Emboss:
					standardFrameStyle.SetPredefinedFrameStyle(Nevron.GraphicsCore.PredefinedStandardFrame.Emboss);
					break;

				case NorroRa.WebUI.WebGrid.Chart.PredefinedStandardFrame.SoftBorder:
					standardFrameStyle.SetPredefinedFrameStyle(Nevron.GraphicsCore.PredefinedStandardFrame.SoftBorder);
					break;

				case NorroRa.WebUI.WebGrid.Chart.PredefinedStandardFrame.SoftEmboss:
					standardFrameStyle.SetPredefinedFrameStyle(Nevron.GraphicsCore.PredefinedStandardFrame.SoftEmboss);
					break;
			}
		}
		else
		{
			// own style
			standardFrameStyle.InnerBevelDarkColor = NColor.FromString(new NColorF(settings.InnerBevelDarkColor).ToString());
			standardFrameStyle.InnerBevelLightColor = NColor.FromString(new NColorF(settings.InnerBevelLightColor).ToString());
			switch(settings.InnerBevelStyle)
			{
				case NorroRa.WebUI.WebGrid.Chart.FrameBevelStyle.None:
					standardFrameStyle.InnerBevelStyle = Nevron.GraphicsCore.FrameBevelStyle.None;
					break;

				case NorroRa.WebUI.WebGrid.Chart.FrameBevelStyle.Raised:
					standardFrameStyle.InnerBevelStyle = Nevron.GraphicsCore.FrameBevelStyle.Raised;
					break;

				case NorroRa.WebUI.WebGrid.Chart.FrameBevelStyle.Sunken:
					standardFrameStyle.InnerBevelStyle = Nevron.GraphicsCore.FrameBevelStyle.Sunken;
					break;
			}
			// Widths are optional: null keeps the frame's current width, and a given value becomes
			// a unit-less NLength.
			if(settings.InnerBevelWidth!=null) standardFrameStyle.InnerBevelWidth = new NLength(settings.InnerBevelWidth.Value);
			
			// Border colours have no Color.Empty test here, so an unset colour is still assigned.
			standardFrameStyle.InnerBorderColor = settings.InnerBorderColor;
			if(settings.InnerBorderWidth!=null) standardFrameStyle.InnerBorderWidth = new NLength(settings.InnerBorderWidth.Value);

			standardFrameStyle.OuterBevelDarkColor = NColor.ColorFromString(settings.OuterBevelDarkColor.ToString());
			standardFrameStyle.OuterBevelLightColor = NColor.ColorFromString(settings.OuterBevelLightColor.ToString());
			switch(settings.OuterBevelStyle)
			{
				case NorroRa.WebUI.WebGrid.Chart.FrameBevelStyle.None:
					standardFrameStyle.OuterBevelStyle = Nevron.GraphicsCore.FrameBevelStyle.None;
					break;

				case NorroRa.WebUI.WebGrid.Chart.FrameBevelStyle.Raised:
					standardFrameStyle.OuterBevelStyle = Nevron.GraphicsCore.FrameBevelStyle.Raised;
					break;

				case NorroRa.WebUI.WebGrid.Chart.FrameBevelStyle.Sunken:
					standardFrameStyle.OuterBevelStyle = Nevron.GraphicsCore.FrameBevelStyle.Sunken;
					break;
			}
			if(settings.OuterBevelWidth!=null) standardFrameStyle.OuterBevelWidth = new NLength(settings.OuterBevelWidth.Value);

			standardFrameStyle.OuterBorderColor = settings.OuterBorderColor;
			if(settings.OuterBorderWidth!=null) standardFrameStyle.OuterBorderWidth = new NLength(settings.OuterBorderWidth.Value);
		}
	}
}

} // namespace NorroRa.WebUI.WebGrid.ChartEngine
