/*
 * Copies a chart's stored light model settings onto a Nevron graphics light model. A stored model
 * of ODFAEALightModel9 is sent to the engine as its ODFAEALightModel8 preset, and for some chart
 * types fixed direct lights are added. Any other stored model maps to the engine preset of the
 * same name. The three global lighting switches are then copied. The engine's light sources are
 * cleared and rebuilt from the stored list plus those extra lights, each one converted by
 * ChartLightSourceSettingsBridge.ApplySettings. Nothing is written back to the settings.
 */
#region Using directives

using System;
using System.Drawing;
using NorroRa.WebUI.WebGrid.Chart;
using PredefinedLightModel = NorroRa.WebUI.WebGrid.Chart.PredefinedLightModel;
using LightSourceType = NorroRa.WebUI.WebGrid.Chart.LightSourceType;
using NorroRa.WebUI.WebGrid.Localization;
using Nevron.GraphicsCore;

using WebGridChartSettings = NorroRa.WebUI.WebGrid.Chart.ChartSettings;

#endregion

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
  /// <summary>
  /// Chart light model settings.
  /// </summary>
  [Serializable()]
  public class ChartLightModelSettingsBridge : WebUIBaseClass
  {
    #region Methods

    #region ApplySettings(ChartSettings, NLightModel)

    /// <summary>
    /// Applies the specified chart light model settings.
    /// </summary>
    /// <param name="settings">Chart settings holding the light model settings.</param>
    /// <param name="lightModel">Graphics core light model.</param>
    static public void ApplySettings(WebGridChartSettings settings, NLightModel lightModel)
    {
      // Both arguments are required. The settings are only read, and the light model is
      // overwritten.
      if (settings == null)
      {
        throw (new ArgumentNullException("settings"));
      }
      if (lightModel == null)
      {
        throw (new ArgumentNullException("lightModel"));
      }

      // This is the caller's own settings object, not a copy. The preset branch below adds to a
      // copy of its LightSources, so the stored list is left as it is.
      ChartLightModelSettings chartLightModelSettings = settings.LightModelSettings;
      // The copy keeps the stored sources first and in their stored order, so in the engine's list
      // they always come before any chart-type lights added below.
      System.Collections.Generic.List<ChartLightSourceSettings> lightSources = new System.Collections.Generic.List<ChartLightSourceSettings>(chartLightModelSettings.LightSources);

      // ODFAEALightModel9 is not passed to the engine under its own name: the engine is set to
      // ODFAEALightModel8, and what sets this model apart is only the chart-type lights added in
      // the switch below.
      if (chartLightModelSettings.LightModel == PredefinedLightModel.ODFAEALightModel9)
      {
        // The preset is applied before the global switches and the light list are written, so the
        // stored switch values replace any the preset sets, and any lights the preset adds are
        // cleared further down.
        lightModel.SetPredefinedLightModel(Nevron.GraphicsCore.PredefinedLightModel.ODFAEALightModel8);

        // All six are created whatever the chart type. Each case fills and adds only as many as it
        // needs: one for Polar, two for Area2D, Bar2D and Pie2D, four for Line3D and XYScatter,
        // and six for Pie3D. The rest are dropped. Coordinates a case does not set keep the
        // default of a new ChartLightSourceSettings.
        ChartLightSourceSettings ChartLightSourceSettings1 = new ChartLightSourceSettings();
        ChartLightSourceSettings ChartLightSourceSettings2 = new ChartLightSourceSettings();
        ChartLightSourceSettings ChartLightSourceSettings3 = new ChartLightSourceSettings();
        ChartLightSourceSettings ChartLightSourceSettings4 = new ChartLightSourceSettings();
        ChartLightSourceSettings ChartLightSourceSettings5 = new ChartLightSourceSettings();
        ChartLightSourceSettings ChartLightSourceSettings6 = new ChartLightSourceSettings();

        // The preset sources follow the stored ones in the copy only, so calling twice for a
        // Pie3D chart still sends the stored sources plus 6 to the engine.
        switch (settings.ChartType)
        {
          // A chart type with no case here adds nothing, so only the stored sources reach the
          // engine.
          case ChartType.Area2D:
          case ChartType.Bar2D:

            // Every light in this switch uses the same colors and type (Black ambient, DimGray
            // diffuse and specular, direct light); the cases differ only in how many lights they
            // add and where they place them.
            ChartLightSourceSettings1.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings1.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings1.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings1.LightSourceType = LightSourceType.DirectLight;
            // Y is left at its default, so this light sits at X -1, Z 1; the second one is placed
            // at X 0, Y 1, Z 1.
            ChartLightSourceSettings1.Position.X = -1;
            ChartLightSourceSettings1.Position.Z = 1;
            ChartLightSourceSettings2.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings2.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings2.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings2.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings2.Position.X = 0;
            ChartLightSourceSettings2.Position.Y = 1;
            ChartLightSourceSettings2.Position.Z = 1;

            lightSources.Add(ChartLightSourceSettings1);
            lightSources.Add(ChartLightSourceSettings2);

            break;

          // Line3D places four lights at X 1, X -1, Z 1 and Z -1, with the other coordinates left
          // at their defaults.
          case ChartType.Line3D:

            ChartLightSourceSettings1.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings1.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings1.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings1.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings1.Position.X = 1;
            ChartLightSourceSettings2.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings2.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings2.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings2.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings2.Position.X = -1;
            ChartLightSourceSettings3.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings3.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings3.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings3.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings3.Position.Z = 1;
            ChartLightSourceSettings4.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings4.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings4.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings4.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings4.Position.Z = -1;

            lightSources.Add(ChartLightSourceSettings1);
            lightSources.Add(ChartLightSourceSettings2);
            lightSources.Add(ChartLightSourceSettings3);
            lightSources.Add(ChartLightSourceSettings4);

            break;

          // Pie2D uses the same second light as Area2D and Bar2D, but its first light sits at X 1,
          // Y 1 instead of X -1, Z 1.
          case ChartType.Pie2D:

            ChartLightSourceSettings1.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings1.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings1.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings1.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings1.Position.X = 1;
            ChartLightSourceSettings1.Position.Y = 1;
            ChartLightSourceSettings2.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings2.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings2.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings2.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings2.Position.X = 0;
            ChartLightSourceSettings2.Position.Y = 1;
            ChartLightSourceSettings2.Position.Z = 1;

            lightSources.Add(ChartLightSourceSettings1);
            lightSources.Add(ChartLightSourceSettings2);

            break;

          // Pie3D adds one light on each side of each axis, six in all, in the order X 1, X -1, Z
          // 1, Z -1, Y 1, Y -1.
          case ChartType.Pie3D:

            ChartLightSourceSettings1.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings1.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings1.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings1.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings1.Position.X = 1;
            ChartLightSourceSettings2.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings2.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings2.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings2.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings2.Position.X = -1;
            ChartLightSourceSettings3.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings3.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings3.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings3.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings3.Position.Z = 1;
            ChartLightSourceSettings4.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings4.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings4.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings4.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings4.Position.Z = -1;
            ChartLightSourceSettings5.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings5.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings5.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings5.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings5.Position.Y = 1;
            ChartLightSourceSettings6.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings6.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings6.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings6.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings6.Position.Y = -1;

            lightSources.Add(ChartLightSourceSettings1);
            lightSources.Add(ChartLightSourceSettings2);
            lightSources.Add(ChartLightSourceSettings3);
            lightSources.Add(ChartLightSourceSettings4);
            lightSources.Add(ChartLightSourceSettings5);
            lightSources.Add(ChartLightSourceSettings6);

            break;

          // Polar gets a single light at X 0, Y 1, Z -1.
          case ChartType.Polar:

            ChartLightSourceSettings1.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings1.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings1.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings1.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings1.Position.X = 0;
            ChartLightSourceSettings1.Position.Y = 1;
            ChartLightSourceSettings1.Position.Z = -1;

            lightSources.Add(ChartLightSourceSettings1);

            break;

          // XYScatter adds four lights: two at X 1, Y 1 with Z left at its default, one at X 1, Y
          // 1, Z 1, and one at X -1, Y -1, Z -1.
          case ChartType.XYScatter:

            ChartLightSourceSettings1.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings1.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings1.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings1.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings1.Position.X = 1;
            ChartLightSourceSettings1.Position.Y = 1;
            ChartLightSourceSettings2.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings2.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings2.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings2.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings2.Position.X = 1;
            ChartLightSourceSettings2.Position.Y = 1;
            ChartLightSourceSettings2.Position.Z = 1;
            ChartLightSourceSettings3.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings3.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings3.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings3.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings3.Position.X = 1;
            ChartLightSourceSettings3.Position.Y = 1;
            ChartLightSourceSettings4.Ambient = System.Drawing.Color.Black;
            ChartLightSourceSettings4.Difuse = System.Drawing.Color.DimGray;
            ChartLightSourceSettings4.Specular = System.Drawing.Color.DimGray;
            ChartLightSourceSettings4.LightSourceType = LightSourceType.DirectLight;
            ChartLightSourceSettings4.Position.X = -1;
            ChartLightSourceSettings4.Position.Y = -1;
            ChartLightSourceSettings4.Position.Z = -1;

            lightSources.Add(ChartLightSourceSettings1);
            lightSources.Add(ChartLightSourceSettings2);
            lightSources.Add(ChartLightSourceSettings3);
            lightSources.Add(ChartLightSourceSettings4);

            break;
        }
      }
      else
      {
        // Every other stored model maps to the engine preset of the same name. A value that
        // matches none of these cases sets no preset, so the engine keeps whatever model it
        // already had, while the switches and light list below are still applied.
        switch (chartLightModelSettings.LightModel)
        {
          case PredefinedLightModel.ODFAEALightModel2:
            lightModel.SetPredefinedLightModel(Nevron.GraphicsCore.PredefinedLightModel.ODFAEALightModel2);
            break;

          case PredefinedLightModel.ODFAEALightModel3:
            lightModel.SetPredefinedLightModel(Nevron.GraphicsCore.PredefinedLightModel.ODFAEALightModel3);
            break;

          case PredefinedLightModel.ODFAEALightModel5:
            lightModel.SetPredefinedLightModel(Nevron.GraphicsCore.PredefinedLightModel.ODFAEALightModel5);
            break;

          case PredefinedLightModel.ODFAEALightModel0:
            lightModel.SetPredefinedLightModel(Nevron.GraphicsCore.PredefinedLightModel.ODFAEALightModel0);
            break;

          case PredefinedLightModel.ODFAEALightModel1:
            lightModel.SetPredefinedLightModel(Nevron.GraphicsCore.PredefinedLightModel.ODFAEALightModel1);
            break;

          case PredefinedLightModel.ODFAEALightModel4:
            lightModel.SetPredefinedLightModel(Nevron.GraphicsCore.PredefinedLightModel.ODFAEALightModel4);
            break;

          case PredefinedLightModel.ODFAEALightModel7:
            lightModel.SetPredefinedLightModel(Nevron.GraphicsCore.PredefinedLightModel.ODFAEALightModel7);
            break;

          case PredefinedLightModel.ODFAEALightModel8:
            lightModel.SetPredefinedLightModel(Nevron.GraphicsCore.PredefinedLightModel.ODFAEALightModel8);
            break;

          case PredefinedLightModel.ODFAEALightModel6:
            lightModel.SetPredefinedLightModel(Nevron.GraphicsCore.PredefinedLightModel.ODFAEALightModel6);
            break;
        }
      }

      // These three are copied after the preset call in both branches, so the stored values win
      // over any the preset call may have set.
      lightModel.EnableLighting = chartLightModelSettings.EnableLighting;
      lightModel.GlobalAmbientLight = chartLightModelSettings.GlobalAmbientLight;
      lightModel.LocalViewpointLighting = chartLightModelSettings.LocalViewpointLighting;

      // The engine's sources, including any created by the preset, are always replaced by the
      // stored list and the preset sources. An empty list leaves the chart with no light sources.
      lightModel.LightSources.Clear();

      if (lightSources.Count > 0)
      {
        NLightSource lightSource;

        foreach (ChartLightSourceSettings ChartLightSourceSettings in lightSources)
        {
          // Each entry gets its own new NLightSource; its fields are filled by the source bridge
          // and the sources are added in list order, stored ones first, then the chart-type ones.
          lightSource = new NLightSource();

          ChartLightSourceSettingsBridge.ApplySettings(ChartLightSourceSettings, lightSource);

          // The engine list ends with as many sources as the copied list holds; for example, two
          // stored sources on a Line3D chart with ODFAEALightModel9 give six.
          lightModel.LightSources.Add(lightSource);
        }
      }
    }

    #endregion

    #endregion
  }
}
