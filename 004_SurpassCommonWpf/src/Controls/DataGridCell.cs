/*
 * Draws a vertical grid line inside each cell, a strip 1/DpiScale wide along the cell's right
 * edge. When the owning grid shows vertical lines, measure and arrange give the first visual child
 * 1/DpiScale less width and add it back to the result. OnRender fills the strip left free this way
 * with the grid's VerticalGridLinesBrush. The owning grid is found through a reflection wrapper
 * over the base cell's non-public DataGridOwner and cached.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Surpass.Common.Wpf.Controls;

public class DataGridCell : System.Windows.Controls.DataGridCell
{
    #region Vertical Line

    private DataGrid _dataGridOwner;

    protected override Size MeasureOverride(Size constraint)
    {
        if (!IsVerticalGridLineVisible)
        {
            return base.MeasureOverride(constraint);
        }

        // With DpiScale 1.25 the correction is 0.8: a constraint 100 wide measures the child at
        // 99.2, and the cell reports the child's width plus 0.8.
        double correction = 1.0 / SystemParametersInternalApi.DpiScale;

        constraint = new Size(constraint.Width - correction, constraint.Height);
        var result = Control_MeasureOverride(constraint);
        result.Width = result.Width + correction;

        return result;
    }

    /// <summary>
    /// Measures only the first visual child and returns its desired size, without going through the
    /// base cell; with no child the size is zero.
    /// </summary>
    private Size Control_MeasureOverride(Size constraint)
    {
        if (VisualChildrenCount > 0)
        {
            var child = (UIElement)GetVisualChild(0);
            if (child != null)
            {
                child.Measure(constraint);
                return child.DesiredSize;
            }
        }
        return new Size(0, 0);
    }

    protected override Size ArrangeOverride(Size arrangeSize)
    {
        if (!IsVerticalGridLineVisible)
        {
            return base.ArrangeOverride(arrangeSize);
        }

        double correction = 1.0 / SystemParametersInternalApi.DpiScale;

        // The child is arranged in the narrower area, so the strip on the right stays free for the
        // line.
        var result = Control_ArrangeOverride(new Size(arrangeSize.Width - correction, arrangeSize.Height));
        result.Width = result.Width + correction;

        return result;
    }

    private Size Control_ArrangeOverride(Size arrangeBounds)
    {
        if (VisualChildrenCount > 0)
        {
            var child = GetVisualChild(0) as UIElement;
            child?.Arrange(new Rect(arrangeBounds));
        }

        return arrangeBounds;
    }

    /// <summary>
    /// Nothing is drawn unless vertical lines are on; the rectangle is correction wide and full
    /// height, and its X places it against the right edge.
    /// </summary>
    protected override void OnRender(DrawingContext drawingContext)
    {
        if (!IsVerticalGridLineVisible)
        {
            return;
        }

        var verticalLineWidth = 1.0 / SystemParametersInternalApi.DpiScale;

        var bounds = new Rect(new Size(verticalLineWidth, RenderSize.Height))
        {
            X = RenderSize.Width - verticalLineWidth,
        };

        drawingContext.DrawRectangle(DataGridOwner.VerticalGridLinesBrush, null, bounds);
    }

    /// <summary>
    /// ??= keeps the owner once it is found; a null result is not kept, and the lookup runs again
    /// on the next access.
    /// </summary>
    private DataGrid DataGridOwner => _dataGridOwner ??= (DataGrid)new DataGridCellInternalApi(this).DataGridOwner;

    private bool IsVerticalGridLineVisible =>
        (DataGridOwner?.GridLinesVisibility == DataGridGridLinesVisibility.Vertical
        || DataGridOwner?.GridLinesVisibility == DataGridGridLinesVisibility.All);

    #endregion Vertical Line
}

/// <summary>
/// Reads the base cell's non-public DataGridOwner by reflection; the PropertyInfo is fetched on
/// first use and shared by all instances.
/// </summary>
internal class DataGridCellInternalApi
{
    private static PropertyInfo _dataGridOwnerProperty;

    private readonly System.Windows.Controls.DataGridCell _cell;

    public DataGridCellInternalApi(System.Windows.Controls.DataGridCell cell)
    {
        _cell = cell;
    }

    public System.Windows.Controls.DataGrid DataGridOwner
    {
        get
        {
            if (_dataGridOwnerProperty == null)
            {
                _dataGridOwnerProperty = typeof(System.Windows.Controls.DataGridCell).GetProperty("DataGridOwner", BindingFlags.NonPublic | BindingFlags.Instance);
            }

            return (System.Windows.Controls.DataGrid)_dataGridOwnerProperty.GetValue(_cell, null);
        }
    }
}
