/*
 * Draws a horizontal grid line along the bottom of a row's cells and makes the row generate this
 * library's DataGridCell, so the cells draw their vertical lines too. When the owning grid shows
 * horizontal lines, measure and arrange give the first visual child 1/DpiScale less height and add
 * it back to the result. OnRender fills that bottom strip with HorizontalGridLinesBrush. The grid
 * is found by walking TemplatedParent links up to a DataGridRow and asking it through
 * DataGridRowInternalApi, and it is cached once found.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Surpass.Common.Wpf.Controls;

public class DataGridCellsPresenter : System.Windows.Controls.Primitives.DataGridCellsPresenter
{
    #region Horizontal Line

    private DataGrid _dataGridOwner;

    /// <summary>
    /// Returns our own DataGridCell.
    /// </summary>
    protected override DependencyObject GetContainerForItemOverride()
    {
        // Every generated cell is the subclass, so its vertical-line measuring and drawing apply.
        return new DataGridCell();
    }

    protected override Size MeasureOverride(Size availableSize)
    {
        if (!IsHorizontalGridLineVisible)
        {
            return base.MeasureOverride(availableSize);
        }

        // With DpiScale 2 the correction is 0.5: a slot 40 high gives the child 39.5, and the
        // presenter reports the child's height plus 0.5.
        double correction = 1.0 / SystemParametersInternalApi.DpiScale;

        var result = Control_MeasureOverride(new Size(availableSize.Width, availableSize.Height - correction));
        result.Height = result.Height + correction;

        return result;
    }

    /// <summary>
    /// Measures only the first visual child, not through the base presenter; with no child the size
    /// is zero.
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


    protected override Size ArrangeOverride(Size finalSize)
    {
        if (!IsHorizontalGridLineVisible)
        {
            return base.ArrangeOverride(finalSize);
        }

        double correction = 1.0 / SystemParametersInternalApi.DpiScale;

        // The child is arranged in the shorter area, leaving the bottom strip free for the line.
        var result = Control_ArrangeOverride(new Size(finalSize.Width, finalSize.Height - correction));
        result.Height = result.Height + correction;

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

    protected override void OnRender(DrawingContext drawingContext)
    {
        if (!IsHorizontalGridLineVisible)
        {
            return;
        }

        // The rectangle spans the full width at correction height, and its Y places it at the
        // bottom edge.
        var horizontalLineHeight = 1.0 / SystemParametersInternalApi.DpiScale;

        var bounds = new Rect(new Size(RenderSize.Width, horizontalLineHeight))
        {
            Y = RenderSize.Height - horizontalLineHeight
        };

        drawingContext.DrawRectangle(DataGridOwner.HorizontalGridLinesBrush, null, bounds);
    }

    private DataGrid DataGridOwner
    {
        get
        {
            // When no DataGridRow is among the templated parents, the result is null, which turns
            // the line off; nothing is cached until a row is found.
            if (_dataGridOwner == null)
            {
                var row = FindParent<DataGridRow>(this);
                if (row == null)
                {
                    return null;
                }

                _dataGridOwner = (DataGrid)new DataGridRowInternalApi(row).DataGridOwner;
            }

            return _dataGridOwner;
        }
    }

    private bool IsHorizontalGridLineVisible =>
        DataGridOwner?.GridLinesVisibility is (DataGridGridLinesVisibility.Horizontal or
                                                DataGridGridLinesVisibility.All);

    #endregion Horizontal Line

    /// <summary>
    /// Follows TemplatedParent links rather than the visual tree, starting above the element
    /// itself, so it finds the row only through a chain of templates that leads to it.
    /// </summary>
    private static T? FindParent<T>(FrameworkElement element) where T : FrameworkElement
    {
        var current = element.TemplatedParent as FrameworkElement;
        while (current != null)
        {
            var result = current as T;
            if (result != null)
            {
                return result;
            }
            current = current.TemplatedParent as FrameworkElement;
        }
        return null;
    }

}
