/*
 * Defines two lookless WPF controls whose templates come from theme styles keyed by their own
 * types: a ListBox that wraps its items in SwitchItem containers, and a bare Control.
 */
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Common.Wpf.Controls;

[StyleTypedProperty(Property = nameof(ItemContainerStyle), StyleTargetType = typeof(SwitchItem))]
public class Switch : ListBox
{
        static Switch()
        {
                DefaultStyleKeyProperty.OverrideMetadata(typeof(Switch), new FrameworkPropertyMetadata(typeof(Switch)));
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
                return new SwitchItem();
        }

        /// <summary>
        /// A SwitchItem added directly is used as its own container, so GetContainerForItemOverride
        /// wraps only the other items.
        /// </summary>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
                if (item is SwitchItem)
                        return true;
                return false;
        }

}

public class Spinner : Control
{
        static Spinner()
        {
                DefaultStyleKeyProperty.OverrideMetadata(typeof(Spinner), new FrameworkPropertyMetadata(typeof(Spinner)));
        }
}
