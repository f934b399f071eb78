/*
 * Makes a tab item that the user selects by pressing the mouse on its header or by pressing Enter
 * or Space. Simply receiving keyboard focus does not change its selection. OnApplyTemplate hooks
 * the mouse handler onto the PART_Header template part. OnPreviewGotKeyboardFocus raises a flag
 * around the base focus handling, and while that flag is set the IsSelected coerce callback
 * returns the current value, so focus-driven selection is undone. HeaderPosition is read by
 * NavigationTabHeaderPanel to decide which edge the tab is stacked against.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Surpass.Wpf.Controls;

namespace Surpass.Publisher.App.UI.MainView
{
    [TemplatePart(Name = "PART_Header", Type = typeof(NavigationTabHeader))]
    public class NavigationTab : TabItem
    {
        /// <summary>
        /// Kept so the mouse handler can be detached from the old header when the template is
        /// applied again.
        /// </summary>
        private NavigationTabHeader? PART_Header;
        /// <summary>
        /// True only during the base preview-focus call; CoerceIsSelectedValue reads it.
        /// </summary>
        private bool _preventIsSelectedChanged;
        
        public static readonly DependencyProperty HasNotificationProperty = DependencyProperty.Register(
                nameof(HasNotification),
                typeof(bool),
                typeof(NavigationTab),
                new FrameworkPropertyMetadata(defaultValue: false));
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
                nameof(Icon),
                typeof(FaIcon),
                typeof(NavigationTab),
                new FrameworkPropertyMetadata(
                    defaultValue: default(FaIcon),
                    FrameworkPropertyMetadataOptions.AffectsMeasure));
        public static readonly DependencyProperty HeaderPositionProperty = DependencyProperty.Register(
                nameof(HeaderPosition),
                typeof(NavigationTabHeaderPosition),
                typeof(NavigationTab),
                new FrameworkPropertyMetadata(NavigationTabHeaderPosition.Start));
        
        public bool HasNotification
        {
            get => (bool) GetValue(HasNotificationProperty);
            set => SetValue(HasNotificationProperty, value);
        }

        public FaIcon Icon
        {
            get => (FaIcon) GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public NavigationTabHeaderPosition HeaderPosition
        {
            get => (NavigationTabHeaderPosition) GetValue(HeaderPositionProperty);
            set => SetValue(HeaderPositionProperty, value);
        }

        static NavigationTab()
        {
            // Every IsSelected assignment on this type now passes through CoerceIsSelectedValue,
            // which is what lets focus-driven changes be blocked.
            IsSelectedProperty.OverrideMetadata(typeof(NavigationTab),
                new FrameworkPropertyMetadata(
                    defaultValue: false,
                    propertyChangedCallback: (_, __) => { },
                    coerceValueCallback: CoerceIsSelectedValue));
        }

        public override void OnApplyTemplate()
        {
            // Detaching first stops a header from a replaced template from still selecting this
            // tab.
            if (PART_Header != null)
            {
                PART_Header.MouseLeftButtonDown -= OnHeaderMouseLeftButtonDown;
            }

            // The cast yields null if the template lacks the part or it has another type; the tab
            // then has no mouse selection.
            PART_Header = GetTemplateChild("PART_Header") as NavigationTabHeader;

            if (PART_Header != null)
            {
                PART_Header.MouseLeftButtonDown += OnHeaderMouseLeftButtonDown;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base OnKeyDown is not called, so only these two keys act here.
            if (e.Key is Key.Enter or Key.Space)
            {
                SetCurrentValue(IsSelectedProperty, true);
            }
        }

        private void OnHeaderMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SetCurrentValue(IsSelectedProperty, true);
            // Focusing after selecting is harmless: the focus coerce returns the current value,
            // which is already true.
            Focus();
        }

        protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            try
            {
                _preventIsSelectedChanged = true;

                base.OnPreviewGotKeyboardFocus(e);
            }
            finally
            {
                // The finally block resets the flag even if the base call throws, so later
                // selections are not frozen.
                _preventIsSelectedChanged = false;
            }
        }

        private static object CoerceIsSelectedValue(DependencyObject d, object baseValue)
        {
            var navigationTab = (NavigationTab) d;
            
            if (!navigationTab._preventIsSelectedChanged)
            {
                return baseValue;
            }

            // Returning the current value turns the set into a no-op; for example, an unselected
            // tab that gains focus stays unselected.
            return navigationTab.IsSelected;
        }
    }
}
