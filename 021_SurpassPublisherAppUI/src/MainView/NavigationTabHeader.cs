/*
 * Defines a templated header control with no behavior of its own. It exposes Icon, IsSelected,
 * IsExpanded and HasNotification as dependency properties for its style and template to bind. It
 * is the part NavigationTab looks for as PART_Header.
 */
using System.Windows;
using System.Windows.Controls;
using Surpass.Common.Wpf.Controls;

namespace Surpass.Publisher.UI.Components
{
    public class NavigationTabHeader : HeaderedContentControl
    {
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
                nameof(Icon),
                typeof(FaIcon),
                typeof(NavigationTabHeader),
                new FrameworkPropertyMetadata(default(FaIcon)));
        /// <summary>
        /// Separate from TabItem.IsSelected; it only changes when set or bound, so a template must
        /// keep the two in step.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
                nameof(IsSelected),
                typeof(bool),
                typeof(NavigationTabHeader),
                new FrameworkPropertyMetadata(defaultValue: false));
        /// <summary>
        /// Like IsSelected, it carries no logic here and only reflects what is set or bound.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register(
                nameof(IsExpanded),
                typeof(bool),
                typeof(NavigationTabHeader),
                new FrameworkPropertyMetadata(defaultValue: false));
        public static readonly DependencyProperty HasNotificationProperty = DependencyProperty.Register(
                nameof(HasNotification),
                typeof(bool),
                typeof(NavigationTabHeader),
                new FrameworkPropertyMetadata(defaultValue: false));

        public FaIcon Icon
        {
            get => (FaIcon) GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public bool IsSelected
        {
            get => (bool) GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public bool IsExpanded
        {
            get => (bool) GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        public bool HasNotification
        {
            get => (bool) GetValue(HasNotificationProperty);
            set => SetValue(HasNotificationProperty, value);
        }

        static NavigationTabHeader()
        {
            // Makes WPF look up a default style keyed by this type instead of
            // HeaderedContentControl's, so the control's look comes from that style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigationTabHeader),
                new FrameworkPropertyMetadata(typeof(NavigationTabHeader)));
        }
    }
}
