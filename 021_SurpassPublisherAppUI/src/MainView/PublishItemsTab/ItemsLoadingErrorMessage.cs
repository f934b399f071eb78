/*
 * A WPF control with no logic of its own that exposes a bindable RetryCommand. The static
 * constructor sets its default style key to this type, so its appearance comes from a theme style
 * keyed by the class.
 */
using CommunityToolkit.Mvvm.Input;
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Publisher.App.UI.MainView.PublishItemsTab
{
    public class ItemsLoadingErrorMessage : Control
    {
        public static readonly DependencyProperty RetryCommandProperty = DependencyProperty.Register(
            nameof(RetryCommand), typeof(IAsyncRelayCommand),
            typeof(ItemsLoadingErrorMessage), new FrameworkPropertyMetadata(null));


        static ItemsLoadingErrorMessage()
        {
            var classType = typeof(ItemsLoadingErrorMessage);
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                classType, new FrameworkPropertyMetadata(classType));
        }


        public IAsyncRelayCommand RetryCommand
        {
            get => (IAsyncRelayCommand) GetValue(RetryCommandProperty);
            set => SetValue(RetryCommandProperty, value);
        }
    }
}
