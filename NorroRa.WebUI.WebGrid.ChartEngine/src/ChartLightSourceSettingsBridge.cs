/*
 * Copies one stored light source's settings onto a Nevron NLightSource field by field: the colors,
 * the three attenuation factors, and the spot cutoff and exponent. Position and direction are
 * rebuilt as new NVector3DF values from their X, Y and Z parts, and the light type is translated
 * through an enum switch.
 */
#region Using directives

using NorroRa.WebUI.WebGrid.Chart;
using LightSourceType = NorroRa.WebUI.WebGrid.Chart.LightSourceType;
using Nevron.GraphicsCore;

#endregion

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
  /// <summary>
  /// Chart light source settings.
  /// </summary>
  public class ChartLightSourceSettingsBridge
  {
    #region Methods

    #region ApplySettings(ChartLightSourceSettings, NLightSource)

    /// <summary>
    /// Applies the specified values to light source.
    /// </summary>
    /// <param name="settings">Chart light source settings.</param>
    /// <param name="lightSource">Graphics core light source.</param>
    static public void ApplySettings(ChartLightSourceSettings settings, NLightSource lightSource)
    {
      lightSource.Ambient = settings.Ambient;
      lightSource.ConstantAttenuation = settings.ConstantAttenuation;
      // The stored property is spelled Difuse; it feeds the engine's Diffuse.
      lightSource.Diffuse = settings.Difuse;
      lightSource.Direction = new NVector3DF(settings.Direction.X, settings.Direction.Y, settings.Direction.Z);

      // Only DirectLight and SpotLight are translated; any other stored value leaves the engine's
      // light type as it was.
      switch (settings.LightSourceType)
      {
        case LightSourceType.DirectLight:
          lightSource.LightSourceType = Nevron.GraphicsCore.LightSourceType.DirectLight;
          break;
        case LightSourceType.SpotLight:
          lightSource.LightSourceType = Nevron.GraphicsCore.LightSourceType.SpotLight;
          break;
      }

      lightSource.LinearAttenuation = settings.LinearAttenuation;
      lightSource.Position = new NVector3DF(settings.Position.X, settings.Position.Y, settings.Position.Z);
      lightSource.QuadraticAttenuation = settings.QuadraticAttenuation;
      lightSource.Specular = settings.Specular;
      lightSource.SpotCutoff = settings.SpotCutoff;
      lightSource.SpotExponent = settings.SpotExponent;
    }

    #endregion

    #endregion
  }
}
