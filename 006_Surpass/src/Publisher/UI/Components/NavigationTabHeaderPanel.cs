/*
 * Lays out tab headers top to bottom, except NavigationTab children whose HeaderPosition is End,
 * which are stacked upward from the bottom edge. The static constructor makes Vertical the default
 * orientation and rejects Horizontal. Measuring is inherited from StackPanel, and only arranging
 * is overridden.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Publisher.UI.Components;

public class NavigationTabHeaderPanel : StackPanel
{
    static NavigationTabHeaderPanel()
    {
        // Overriding the metadata for this type alone makes Vertical the default and attaches the
        // callback that throws on Horizontal.
        OrientationProperty.OverrideMetadata(
            typeof(NavigationTabHeaderPanel),
            new FrameworkPropertyMetadata(Orientation.Vertical, OnOrientationChanged));
    }

    private static void OnOrientationChanged(
        DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (e.NewValue is Orientation orientation &&
            orientation == Orientation.Horizontal)
        {
            throw new NotSupportedException(
                "NavigationControl headers panel works only with Vertical orientation"
            );
        }
    }

    protected override Size ArrangeOverride(Size arrangeSize)
    {
        // The list is reversed so the last End tab in Children is arranged first, at the very
        // bottom. For End tabs A then B, B sits at the bottom with A above it, so they keep their
        // order on screen.
        var endChildren = Children
            .OfType<NavigationTab>()
            .Where(x => x.HeaderPosition == NavigationTabHeaderPosition.End)
            .Reverse()
            .ToArray();

        // Everything that is not an End tab keeps its order in Children, including children that
        // are not NavigationTab.
        var otherChildren = Children
            .Cast<UIElement>()
            .Except(endChildren)
            .ToArray();

        // Arrange children that are not positioned at the end
        var currentPosition = new Point();

        foreach (UIElement child in otherChildren) {
            var size = new Size(arrangeSize.Width, child.DesiredSize.Height);
            var rectangle = new Rect(currentPosition, size);
            child.Arrange(rectangle);
            // Each child gets the full width and its desired height, and the next one starts
            // directly below it.
            currentPosition.Y += rectangle.Height;
        }

        // Arrange children that are positioned at the end
        currentPosition = new Point(0, arrangeSize.Height);

        foreach (UIElement child in endChildren) {
            // The position moves up before arranging, so each child's bottom meets the top of the
            // one below it. With a height of 300 and tabs 40 high, the first is placed at Y 260
            // and the next at 220.
            currentPosition.Y -= child.DesiredSize.Height;
            var size = new Size(arrangeSize.Width, child.DesiredSize.Height);
            var rectangle = new Rect(currentPosition, size);
            child.Arrange(rectangle);
        }

        return arrangeSize;
    }
}
