/*
 * A WPF tab item for navigation that adds notification, icon and header-position properties and
 * changes how the tab becomes selected. A left click on the template's PART_Header, or pressing
 * Enter or Space, sets IsSelected. The static IsSelected coercion holds the current value while
 * the base keyboard-focus handling runs, so focus moving onto the tab does not change its
 * selection by itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Surpass.Common.Wpf.Controls;

namespace Surpass.Publisher.UI.Components;

[TemplatePart(Name = "PART_Header", Type = typeof(NavigationTabHeader))]
public class NavigationTab : TabItem
{
    public static readonly DependencyProperty HasNotificationProperty = DependencyProperty.Register(nameof(HasNotification),
        typeof(bool),
        typeof(NavigationTab),
        new FrameworkPropertyMetadata(defaultValue: false));

    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(nameof(Icon),
        typeof(FaIcon),
        typeof(NavigationTab),
        new FrameworkPropertyMetadata(FaIcon.None, FrameworkPropertyMetadataOptions.AffectsParentArrange));

    public static readonly DependencyProperty HeaderPositionProperty = DependencyProperty.Register(nameof(HeaderPosition),
        typeof(NavigationTabHeaderPosition),
        typeof(NavigationTab),
        new FrameworkPropertyMetadata(defaultValue: NavigationTabHeaderPosition.Start));

    private NavigationTabHeader? PART_Header;
    private bool _preventIsSelectedChanged;

    static NavigationTab()
    {
        // Причина этого hack-а крыется в том, что TabControl является ItemsControl
        // и в зависимости от того, из какого места пользователь кликает,
        // то Control или его Item может взять на себя фокус

        IsSelectedProperty.OverrideMetadata(typeof(NavigationTab),
            new FrameworkPropertyMetadata(
                defaultValue: false,
                propertyChangedCallback: (_, _) => { },
                coerceValueCallback: CoerceIsSelectedValue));
    }

    public bool HasNotification
    {
        get => (bool)GetValue(HasNotificationProperty);
        set => SetValue(HasNotificationProperty, value);
    }

    public FaIcon Icon
    {
        get => (FaIcon)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public NavigationTabHeaderPosition HeaderPosition
    {
        get => (NavigationTabHeaderPosition)GetValue(HeaderPositionProperty);
        set => SetValue(HeaderPositionProperty, value);
    }

    public override void OnApplyTemplate()
    {
        // Detach from any previous header first, so re-applying a template neither leaves a
        // handler on the old part nor subscribes twice.
        if (PART_Header is not null)
        {
            PART_Header.MouseLeftButtonDown -= OnHeaderMouseLeftButtonDown;
        }

        // The part is optional. A template without a NavigationTabHeader named PART_Header simply
        // loses click selection.
        PART_Header = GetTemplateChild("PART_Header") as NavigationTabHeader;

        if (PART_Header is not null)
        {
            PART_Header.MouseLeftButtonDown += OnHeaderMouseLeftButtonDown;
        }
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        // Only Enter and Space are handled, and base OnKeyDown is not called.
        if (e.Key is Key.Enter or Key.Space)
        {
            SetCurrentValue(IsSelectedProperty, true);
        }
    }

    private void OnHeaderMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // SetCurrentValue changes IsSelected without replacing a binding or style setter on it.
        // Selection is set before Focus, so the focus guard then keeps it true.
        SetCurrentValue(IsSelectedProperty, true);
        Focus();
    }

    protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
    {
        try
        {
            // The flag is set only for the duration of the base call, and finally clears it even
            // if the base call throws.
            _preventIsSelectedChanged = true;

            base.OnPreviewGotKeyboardFocus(e);
        }
        finally
        {
            _preventIsSelectedChanged = false;
        }
    }

    private static object CoerceIsSelectedValue(DependencyObject d, object baseValue)
    {
        var tabItem = (NavigationTab)d;

        // While the flag is set, any requested IsSelected value is replaced by the current one;
        // for example, false stays false when focus arrives. Otherwise the requested value passes
        // through.
        return tabItem._preventIsSelectedChanged
            ? tabItem.IsSelected
            : baseValue;
    }
}
