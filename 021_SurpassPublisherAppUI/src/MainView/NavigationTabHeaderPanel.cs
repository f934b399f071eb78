/*
 * Arranges navigation tab headers in a vertical stack. Tabs whose HeaderPosition is End are pinned
 * to the bottom, and all other children stack down from the top. Measuring is left to StackPanel;
 * only arrangement is replaced. Setting any orientation other than Vertical throws.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Publisher.App.UI.MainView
{
    public class NavigationTabHeaderPanel : StackPanel
    {
        static NavigationTabHeaderPanel()
        {
            // Vertical is the default, and the change callback rejects any other value.
            OrientationProperty.OverrideMetadata(typeof(NavigationTabHeaderPanel),
                new FrameworkPropertyMetadata(Orientation.Vertical, OnOrientationChanged));
        }

        private static void OnOrientationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is Orientation orientation && orientation != Orientation.Vertical)
            {
                throw new NotSupportedException("NavigationControl headers panel works only with Vertical orientation");
            }
        }

        protected override Size ArrangeOverride(Size arrangeSize)
        {
            // Reversed because the bottom group is placed upward from the bottom edge. For End
            // tabs A and B, each 40 tall, B goes to height−40 and A to height−80, keeping A above
            // B.
            var navigationTabs = Children.OfType<NavigationTab>()
                .Where(x => x.HeaderPosition == NavigationTabHeaderPosition.End)
                .Reverse()
                .ToArray();

            // Except removes the End tabs, so Start tabs and non-tab elements all go in the top
            // group.
            var otherElements = Children.Cast<UIElement>()
                .Except(navigationTabs)
                .ToArray();

            var finalRect = new Point();

            foreach (var child in otherElements)
            {
                // Each child gets the full panel width and its own measured height.
                var elementRect = new Rect(finalRect,
                    new Size(arrangeSize.Width, child.DesiredSize.Height));

                child.Arrange(elementRect);

                finalRect.Y += elementRect.Height;
            }

            // The cursor restarts at the bottom edge for the End group.
            finalRect = new Point(0, arrangeSize.Height);

            foreach (var navigationTab in navigationTabs)
            {
                finalRect.Y -= navigationTab.DesiredSize.Height;

                var elementRect = new Rect(finalRect,
                    new Size(arrangeSize.Width, navigationTab.DesiredSize.Height));

                navigationTab.Arrange(elementRect);
            }

            // The whole given size is claimed, whatever the children's total height.
            return arrangeSize;
        }
    }
}
