/*
 * Moves keyboard focus to an element once the IsEnabled attached property is set to true. If the
 * element is already loaded, focus is set at once; otherwise it is set from the element's Loaded
 * event. SetFocus tries three targets in turn: the element itself, a Selector's selected item
 * container, and then a focusable visual descendant. Setting the property to false only unhooks
 * the Loaded handler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Surpass.Common.Wpf.Behaviours;
public class AutoFocus
{
    public static readonly DependencyProperty IsEnabledProperty =
        DependencyProperty.RegisterAttached
        (
            "IsEnabled", typeof(bool),
            typeof(AutoFocus),
            new FrameworkPropertyMetadata(false, OnIsEnabledChanged)
        );

    public static bool GetIsEnabled(FrameworkElement obj) =>
        (bool)obj.GetValue(IsEnabledProperty);

    public static void SetIsEnabled(FrameworkElement obj, bool value) =>
        obj.SetValue(IsEnabledProperty, value);

    private static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var element = (FrameworkElement)d;

        if ((bool)e.NewValue)
        {
            if (element.IsLoaded)
            {
                SetFocus(element);
            }
            else
            {
                // The handler is not removed after it runs, so focus is applied again each time
                // the element raises Loaded while the property stays true.
                element.Loaded += OnElementLoaded;
            }
        }
        else
        {
            element.Loaded -= OnElementLoaded;
        }
    }

    private static void OnElementLoaded(object sender, RoutedEventArgs e) =>
        SetFocus((FrameworkElement)sender);

    private static void SetFocus(FrameworkElement element)
    {
        if (element.Focusable)
        {
            element.Focus();
        }
        else if (element is Selector selector && TryGetSelectedItem(selector, out var selectedElement))
        {
            // Recurses, so a non-focusable container is handled by the same three-step search.
            SetFocus(selectedElement);
        }
        else if (element.TryGetFirstVisualElement<FrameworkElement>(x => x.Focusable, out var childElement))
        {
            childElement.Focus();
        }
    }

    private static bool TryGetSelectedItem(Selector parent, [System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out FrameworkElement element)
    {
        // SelectedIndex is -1 when nothing is selected, and an item without a generated container
        // also yields null, so both cases return false.
        element = parent.ItemContainerGenerator.ContainerFromIndex(parent.SelectedIndex) as FrameworkElement;
        return element is not null;
    }
}
