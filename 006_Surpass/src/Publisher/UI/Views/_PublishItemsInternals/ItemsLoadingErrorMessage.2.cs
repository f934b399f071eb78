/*
 * A templated control for showing an items-loading error, with a RetryCommand dependency property
 * for its template to bind to. It overrides the default style key so the theme style keyed by this
 * type is applied.
 */
using CommunityToolkit.Mvvm.Input;
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public class ItemsLoadingErrorMessage : Control
{
    public static readonly DependencyProperty RetryCommandProperty;

    static ItemsLoadingErrorMessage()
    {
        // The property is registered in the static constructor, before any instance exists. Its
        // default is null, so there is no retry command unless one is bound.
        RetryCommandProperty =
            DependencyProperty.Register(
                nameof(RetryCommand),
                typeof(IAsyncRelayCommand),
                typeof(ItemsLoadingErrorMessage),
                new FrameworkPropertyMetadata(null));

        var metadata = new FrameworkPropertyMetadata(typeof(ItemsLoadingErrorMessage));
        // Without this override, the control would look up the style for Control instead of one
        // keyed by this type.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ItemsLoadingErrorMessage), metadata);
    }

    public IAsyncRelayCommand RetryCommand
    {
        get => (IAsyncRelayCommand)GetValue(RetryCommandProperty);
        set => SetValue(RetryCommandProperty, value);
    }
}
