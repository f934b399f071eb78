/*
 * Draws a filled band whose left edge has a notch cut inward, used as a wizard header arrow.
 * DefiningGeometry returns a fixed 19 by 6 outline, which the Shape base uses as its geometry.
 * OnRender draws the outline again, this time scaled to ActualWidth and ActualHeight, filled with
 * Fill and stroked with Stroke and StrokeThickness.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Surpass.Common.Wpf.Controls.WizardInternals;
/// <summary>
/// Represents an arrow<br/>
/// Point: (0, 0) +-----+ (19, 0)<br/>
///        (16, 3) +     \<br/>
///        (0,  6) +-----+ (19, 6)
/// </summary>
internal class WizardHeaderShape : Shape
{
    protected override Geometry DefiningGeometry
    {
        get
        {
            var geometry = new StreamGeometry();
            using var context = geometry.Open();
            // Arrow shape
            context.BeginFigure(new(0, 0), true, true);
            context.LineTo(new(19, 0), true, true);
            context.LineTo(new(19, 6), true, true);
            context.LineTo(new(0, 6), true, true);
            context.LineTo(new(16, 3), true, true);
            context.Close();
            // Freezing makes the geometry read-only, so it can be returned and shared without
            // later changes.
            geometry.Freeze();
            return geometry;
        }
    }

    protected override void OnRender(DrawingContext drawingContext)
    {
        var width = ActualWidth;
        var height = ActualHeight;
        // define the shape
        var point0 = new Point(0, 0);
        var point1 = new Point(width, 0);
        var point2 = new Point(width, height);
        var point3 = new Point(0, height);
        // The notch point sits at half the height on both axes. For example, a 100 by 20 area
        // gives the points (0,0), (100,0), (100,20), (0,20) and (10,10).
        var point4 = new Point(height / 2, height / 2);

        var geometry = new StreamGeometry();
        using var context = geometry.Open();
        context.BeginFigure(point0, true, true);
        context.LineTo(point1, true, true);
        context.LineTo(point2, true, true);
        context.LineTo(point3, true, true);
        context.LineTo(point4, true, true);
        context.Close();
        geometry.Freeze();

        // A new Pen is built on each render from the current Stroke and StrokeThickness values, so
        // changes to either take effect on the next redraw.
        drawingContext.DrawGeometry(Fill, new Pen(Stroke, StrokeThickness), geometry);
    }
}
