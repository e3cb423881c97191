using Nevron.GraphicsCore;
using NorroRa.WebUI.WebGrid.Chart;
using MapLayout = NorroRa.WebUI.WebGrid.Chart.MapLayout;
using MapMode = NorroRa.WebUI.WebGrid.Chart.MapMode;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
	/// <summary>
	/// This class provides a bridge between the <see cref="ChartTextureMappingStyle"/> and <see cref="NTextureMappingStyle"/>
	/// </summary>
	public class ChartTextureMappingStyleBridge : WebUIBaseClass
	{
		/// <summary>
		/// Applies the settings contained in an <see cref="ChartTextureMappingStyle"/> instance to a <see cref="NTextureMappingStyle"/> instance.
		/// </summary>
		/// <param name="settings">The chart texture mapping style instance whose settings must be applied.</param>
		/// <param name="textureMappingStyle">The <see cref="NTextureMappingStyle"/> instance to which the settings must be applied.</param>
		public static void ApplySettings(ChartTextureMappingStyle settings, NTextureMappingStyle textureMappingStyle)
		{
			// check params
			if (settings == null)
			{
				throw new System.ArgumentNullException("settings");
			}

			// check params
			if (textureMappingStyle == null)
			{
				throw new System.ArgumentNullException("textureMappingStyle");
			}

			// Each chart layout value is mapped by name to the library's own enum, since the two
			// types are distinct.
			switch (settings.MapLayout)
			{
				// A layout with no matching case falls through the switch and leaves the target's
				// current layout unchanged.
				case MapLayout.Center:
					textureMappingStyle.MapLayout = Nevron.GraphicsCore.MapLayout.Center;
					break;
				case MapLayout.Tile:
					textureMappingStyle.MapLayout = Nevron.GraphicsCore.MapLayout.Tile;
					break;
				case MapLayout.TileFlipX:
					textureMappingStyle.MapLayout = Nevron.GraphicsCore.MapLayout.TileFlipX;
					break;
				case MapLayout.TileFlipY:
					textureMappingStyle.MapLayout = Nevron.GraphicsCore.MapLayout.TileFlipY;
					break;
				case MapLayout.TileFlipXY:
					textureMappingStyle.MapLayout = Nevron.GraphicsCore.MapLayout.TileFlipXY;
					break;
				case MapLayout.Stretch:
					textureMappingStyle.MapLayout = Nevron.GraphicsCore.MapLayout.Stretch;
					break;
				case MapLayout.Fit:
					textureMappingStyle.MapLayout = Nevron.GraphicsCore.MapLayout.Fit;
					break;
			}

			// Mode is mapped the same way, and an unlisted value keeps whatever mode the target
			// already had.
			switch (settings.MapMode)
			{
				case MapMode.Reference:
					textureMappingStyle.MapMode = Nevron.GraphicsCore.MapMode.Reference;
					break;
				case MapMode.Relative:
					textureMappingStyle.MapMode = Nevron.GraphicsCore.MapMode.Relative;
					break;
				case MapMode.ImageIndependent:
					textureMappingStyle.MapMode = Nevron.GraphicsCore.MapMode.ImageIndependent;
					break;
			}

			// An empty border colour means nothing was chosen, so the target keeps its existing
			// border colour.
			if (!settings.BorderColor.IsEmpty)
			{
				// The System.Drawing colour is wrapped in the library's colour type before it is
				// assigned.
				textureMappingStyle.BorderColor = new NArgbColor(settings.BorderColor);
			}
			// The scales are always copied as given, with no range check applied here.
			textureMappingStyle.HorizontalScale = settings.HorizontalScale;
			textureMappingStyle.VerticalScale = settings.VerticalScale;
		}
	}
}
