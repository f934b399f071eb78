/*
 * Defines a control whose only state is a bindable retry command; its appearance comes from a
 * style keyed by its own type.
 */
using CommunityToolkit.Mvvm.Input;
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals
{
    /// <summary>
    /// A custom control that represents an error message for loading items.
    /// Exposes a command to re-attempt item loading.
    /// </summary>
    public class ItemsLoadingErrorMessage : Control
    {
        public static readonly DependencyProperty RetryCommandProperty;

        static ItemsLoadingErrorMessage()
        {
            // Registered as a dependency property so XAML can bind the command; the empty metadata
            // leaves its default value null.
            RetryCommandProperty = DependencyProperty.Register(
                nameof(RetryCommand),
                typeof(IAsyncRelayCommand),
                typeof(ItemsLoadingErrorMessage),
                new FrameworkPropertyMetadata());

            var controlType = typeof(ItemsLoadingErrorMessage);
            // Overriding the default style key makes WPF look up a style keyed by this type
            // instead of the one for Control.
            DefaultStyleKeyProperty.OverrideMetadata(controlType, new FrameworkPropertyMetadata(controlType));
        }

        public IAsyncRelayCommand? RetryCommand
        {
            get => (IAsyncRelayCommand?)GetValue(RetryCommandProperty);
            set => SetValue(RetryCommandProperty, value);
        }
    }
}
