/*
 * Copies stored chart projection settings onto a Nevron NProjection. When predefined projections
 * are on, a preset is chosen by matching enum names. Otherwise the projection type, elevation,
 * perspective angle and X and Y depth are set directly. Rotation, viewer rotation and zoom are
 * then set in both cases; for Bar2D charts the two rotations are transformed, and the chart type
 * is used for nothing else.
 */
#region Using directives

using System;
using NorroRa.WebUI.WebGrid.Chart;
using PredefinedProjection = NorroRa.WebUI.WebGrid.Chart.PredefinedProjection;
using ProjectionType = NorroRa.WebUI.WebGrid.Chart.ProjectionType;
using NorroRa.WebUI.WebGrid.Localization;
using Nevron.GraphicsCore;


#endregion

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
  /// <summary>
  /// Chart projection settings.
  /// </summary>
  [Serializable()]
  public class ChartProjectionSettingsBridge : WebUIBaseClass
  {
    #region Methods

    #region ApplySettings(ChartProjectionSettings, NProjection, ChartType)

    /// <summary>
    /// Applies the specified chart projection settings.
    /// </summary>
    /// <param name="settings">Chart projection settings.</param>
    /// <param name="projection">Projection.</param>
    /// <param name="chartType">Chart type.</param>
    static public void ApplySettings(ChartProjectionSettings settings, NProjection projection, ChartType chartType)
    {
      // Both arguments are required; chartType is an enum value and needs no check.
      if (settings == null)
      {
        throw (new ArgumentNullException("settings"));
      }
      if (projection == null)
      {
        throw (new ArgumentNullException("projection"));
      }

      // In this branch Type, Elevation, PerspectiveAngle, XDepth and YDepth are not written, so
      // they keep whatever the preset call leaves, and the stored values for them are ignored.
      if (settings.UsePredefinedProjection)
      {

        // Each stored value maps to the engine value of the same name. A value with no case
        // applies no preset and leaves the projection as it was.
        switch (settings.PredefinedProjection)
        {
          case PredefinedProjection.Parallel2DXMinus:
            projection.SetPredefinedProjection(Nevron.GraphicsCore.PredefinedProjection.Parallel2DXMinus);
            break;
          case PredefinedProjection.Parallel2DXPlus:
            projection.SetPredefinedProjection(Nevron.GraphicsCore.PredefinedProjection.Parallel2DXPlus);
            break;

          case PredefinedProjection.Parallel2DYMinus:
            projection.SetPredefinedProjection(Nevron.GraphicsCore.PredefinedProjection.Parallel2DYMinus);
            break;
          case PredefinedProjection.Parallel2DYPlus:
            projection.SetPredefinedProjection(Nevron.GraphicsCore.PredefinedProjection.Parallel2DYPlus);
            break;

          case PredefinedProjection.Parallel2DZMinus:
            projection.SetPredefinedProjection(Nevron.GraphicsCore.PredefinedProjection.Parallel2DZMinus);
            break;
          case PredefinedProjection.Parallel2DZPlus:
            projection.SetPredefinedProjection(Nevron.GraphicsCore.PredefinedProjection.Parallel2DZPlus);
            break;

          case PredefinedProjection.Parallel3DXMinus:
            projection.SetPredefinedProjection(Nevron.GraphicsCore.PredefinedProjection.Parallel3DXMinus);
            break;
          case PredefinedProjection.Parallel3DXPlus:
            projection.SetPredefinedProjection(Nevron.GraphicsCore.PredefinedProjection.Parallel3DXPlus);
            break;

          case PredefinedProjection.Parallel3DYMinus:
            projection.SetPredefinedProjection(Nevron.GraphicsCore.PredefinedProjection.Parallel3DYMinus);
            break;
          case PredefinedProjection.Parallel3DYPlus:
            projection.SetPredefinedProjection(Nevron.GraphicsCore.PredefinedProjection.Parallel3DYPlus);
            break;

          case PredefinedProjection.Parallel3DZMinus:
            projection.SetPredefinedProjection(Nevron.GraphicsCore.PredefinedProjection.Parallel3DZMinus);
            break;
          case PredefinedProjection.Parallel3DZPlus:
            projection.SetPredefinedProjection(Nevron.GraphicsCore.PredefinedProjection.Parallel3DZPlus);
            break;

          case PredefinedProjection.PerspectiveXMinus:
            projection.SetPredefinedProjection(Nevron.GraphicsCore.PredefinedProjection.PerspectiveXMinus);
            break;
          case PredefinedProjection.PerspectiveXPlus:
            projection.SetPredefinedProjection(Nevron.GraphicsCore.PredefinedProjection.PerspectiveXPlus);
            break;

          case PredefinedProjection.PerspectiveYMinus:
            projection.SetPredefinedProjection(Nevron.GraphicsCore.PredefinedProjection.PerspectiveYMinus);
            break;
          case PredefinedProjection.PerspectiveYPlus:
            projection.SetPredefinedProjection(Nevron.GraphicsCore.PredefinedProjection.PerspectiveYPlus);
            break;
        }
      }
      else
      {
        // Only Parallel and Perspective are translated; any other value leaves the current type.
        // The four values below are copied as they are, with no range check.
        switch (settings.ProjectionType)
        {
          case ProjectionType.Parallel:
            projection.Type = Nevron.GraphicsCore.ProjectionType.Parallel;
            break;
          case ProjectionType.Perspective:
            projection.Type = Nevron.GraphicsCore.ProjectionType.Perspective;
            break;
        }

        projection.Elevation = settings.Elevation;
        projection.PerspectiveAngle = settings.PerspectiveAngle;
        projection.XDepth = settings.XDepth;
        projection.YDepth = settings.YDepth;
      }

      // For Bar2D the settings' Rotation and ViewerRotation are transformed before they are
      // applied: Rotation 20 becomes -20, and ViewerRotation 0 becomes -90.
      if (chartType == ChartType.Bar2D)
      {
        // Negating turns the stored rotation around, and the -90 offset is added to whatever
        // viewer rotation is stored, so a stored 30 gives -60.
        projection.Rotation = -1 * settings.Rotation;
        projection.ViewerRotation = -90 + settings.ViewerRotation;
      }
      else
      {
        // Every chart type other than Bar2D gets both rotations unchanged.
        projection.Rotation = settings.Rotation;
        projection.ViewerRotation = settings.ViewerRotation;
      }

      // Zoom, like the two rotations above, is set after any preset call, so the stored zoom
      // replaces any zoom that call set, whichever preset was chosen.
      projection.Zoom = settings.Zoom;
    }

    #endregion

    #endregion
  }
}
