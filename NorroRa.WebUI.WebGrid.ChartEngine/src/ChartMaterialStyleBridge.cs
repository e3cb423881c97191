/*
 * Copies chart material colours and shininess onto a Nevron material style. Each colour is written
 * only when it is set.
 */
using System;
using Nevron.GraphicsCore;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{

public class ChartMaterialStyleBridge: NorroRa.WebUI.WebUIBaseClass
{
	// methods
	// public method
	public static void ApplySettings(ChartMaterialStyle settings, NMaterialStyle materialStyle)
	{
		if(settings==null) throw new ArgumentNullException("settings");
		if(materialStyle==null) throw new ArgumentNullException("materialStyle");

		// parameters
		if(settings.Ambient!=System.Drawing.Color.Empty)
		{
			materialStyle.Ambient = settings.Ambient;
		}
		if(settings.Diffuse!=System.Drawing.Color.Empty)
		{
			materialStyle.Diffuse = settings.Diffuse;
		}
		if(settings.Emissive!=System.Drawing.Color.Empty)
		{
			materialStyle.Emissive = settings.Emissive;
		}
		// Shininess has no unset value and is always overwritten.
		materialStyle.Shininess = settings.Shininess;
		if(settings.Specular!=System.Drawing.Color.Empty)
		{
			materialStyle.Specular = settings.Specular;
		}
	}
}

} // namespace NorroRa.WebUI.WebGrid.ChartEngine
