/*
 * Translates a chart marker description onto a Nevron marker style. Point shape and vertical
 * alignment are mapped case by case. The border goes through the stroke bridge and the fill
 * through the fill bridge. Depth, height and width are written only when given, each as a
 * percentage of the parent, while AutoDepth and Visible are always copied.
 */
using Nevron.Chart;
using Nevron.GraphicsCore;
using ChartMarkerStyle = NorroRa.WebUI.WebGrid.Chart.ChartMarkerStyle;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
public class ChartMarkerStyleBridge: NorroRa.WebUI.WebUIBaseClass
{
	// methods
	// public methods
	public static void ApplySettings(ChartMarkerStyle settings, NMarkerStyle markerStyle)
	{
		// conversion
		switch(settings.PointShape)
		{
			case NorroRa.WebUI.WebGrid.Chart.PointShape.Bar:
				markerStyle.PointShape = PointShape.Bar;
				break;

			case NorroRa.WebUI.WebGrid.Chart.PointShape.Cone:
				markerStyle.PointShape = PointShape.Cone;
				break;

			case NorroRa.WebUI.WebGrid.Chart.PointShape.Cross:
				markerStyle.PointShape = PointShape.Cross;
				break;

			case NorroRa.WebUI.WebGrid.Chart.PointShape.Cylinder:
				markerStyle.PointShape = PointShape.Cylinder;
				break;

			case NorroRa.WebUI.WebGrid.Chart.PointShape.DiagonalCross:
				markerStyle.PointShape = PointShape.DiagonalCross;
				break;

			case NorroRa.WebUI.WebGrid.Chart.PointShape.Ellipse:
				markerStyle.PointShape = PointShape.Ellipse;
				break;

			case NorroRa.WebUI.WebGrid.Chart.PointShape.InvertedCone:
				markerStyle.PointShape = PointShape.InvertedCone;
				break;

			case NorroRa.WebUI.WebGrid.Chart.PointShape.InvertedPyramid:
				markerStyle.PointShape = PointShape.InvertedPyramid;
				break;

			case NorroRa.WebUI.WebGrid.Chart.PointShape.LineCross:
				markerStyle.PointShape = PointShape.LineCross;
				break;

			case NorroRa.WebUI.WebGrid.Chart.PointShape.LineDiagonalCross:
				markerStyle.PointShape = PointShape.LineDiagonalCross;
				break;

			case NorroRa.WebUI.WebGrid.Chart.PointShape.Pyramid:							
				markerStyle.PointShape = PointShape.Pyramid;
				break;

			case NorroRa.WebUI.WebGrid.Chart.PointShape.Sphere:
				markerStyle.PointShape = PointShape.Sphere;
				break;

			case NorroRa.WebUI.WebGrid.Chart.PointShape.Star:
				markerStyle.PointShape = PointShape.Star;
				break;
		}

		// other
		markerStyle.AutoDepth = settings.AutoDepth;
		// Border stroke settings are written into the marker's existing BorderStyle object rather
		// than into a new one.
		ChartStrokeStyleBridge.ApplySettings(settings.BorderStyle, markerStyle.BorderStyle);
		// Sizes are relative: a Depth of 20 becomes an NLength of 20 in ParentPercentage units, 20
		// percent of the parent rather than an absolute size. Null leaves the current depth.
		if(settings.Depth!=null) markerStyle.Depth = new NLength(settings.Depth.Value, Nevron.GraphicsCore.NRelativeUnit.ParentPercentage);
		// The fill bridge receives the marker style itself rather than a sub-object.
		ChartFillStyleBridge.ApplySettings(settings.FillStyle, markerStyle);
		if(settings.Height!=null) markerStyle.Height = new NLength(settings.Height.Value, Nevron.GraphicsCore.NRelativeUnit.ParentPercentage);
		// An alignment with no matching case keeps the current VertAlign.
		switch(settings.VerticalAlign)
		{
			case NorroRa.WebUI.WebGrid.Chart.VerticalAlign.Bottom:
				markerStyle.VertAlign = Nevron.VertAlign.Bottom;
				break;

			case NorroRa.WebUI.WebGrid.Chart.VerticalAlign.Middle:
				markerStyle.VertAlign = Nevron.VertAlign.Middle;
				break;

			case NorroRa.WebUI.WebGrid.Chart.VerticalAlign.Top:
				markerStyle.VertAlign = Nevron.VertAlign.Top;
				break;
		}
		markerStyle.Visible = settings.Visible;
		// Width follows the same null check and percentage rule as Depth and Height.
		if(settings.Width!=null)
		{
			markerStyle.Width = new NLength(settings.Width.Value, Nevron.GraphicsCore.NRelativeUnit.ParentPercentage);
		}		
	}
}

} // namespace NorroRa.WebUI.WebGrid.ChartEngine
