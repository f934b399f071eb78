/*
 * Attached behavior that runs a load command on an ItemsControl when its size, visibility, scroll
 * position or ItemsSource changes, or when its command or parameter is reassigned. It only loads
 * when the container of the last item is shown. Setting IsEnabled true hooks those events and
 * creates a Debouncer for the control in a static dictionary. Every trigger goes through
 * RequestLoadNextItems, which acts only for controls found in that dictionary, so triggers that
 * come before IsEnabled is set do nothing. The debounced LoadNextItems checks the control's state
 * again before it calls the command.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Surpass.Common.Wpf.Behaviours;

public class LazyLoading
{
    /// <summary>
    /// Passed to each Debouncer created for an enabled control.
    /// </summary>
    private const int _debounceTimeout = 100;
    /// <summary>
    /// Kept as one delegate instance so RemoveValueChanged finds the same handler that
    /// AddValueChanged registered.
    /// </summary>
    private static EventHandler ItemSourceChangedHandler { get; } = OnItemSourceChanged;

    private static readonly Dictionary<object, Debouncer> _debouncers = [];

    public static readonly DependencyProperty IsEnabledProperty =
        DependencyProperty.RegisterAttached("IsEnabled", typeof(bool), typeof(LazyLoading), new PropertyMetadata(IsEnabledChanged));

    public static bool GetIsEnabled(DependencyObject obj)
    {
        return (bool)obj.GetValue(IsEnabledProperty);
    }

    public static void SetIsEnabled(DependencyObject obj, bool value)
    {
        obj.SetValue(IsEnabledProperty, value);
    }

    private static void IsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not ItemsControl itemsControl) return;

        if (e.NewValue is not bool newValue) return;

        // ItemsSource raises no ordinary CLR event, so its changes are watched through the
        // property descriptor.
        var dpd = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(ItemsControl.ItemsSourceProperty, typeof(ItemsControl));
        if (newValue)
        {
            itemsControl.SizeChanged += OnSizeChanged;
            itemsControl.IsVisibleChanged += OnVisibileChanged;
            itemsControl.AddHandler(ScrollViewer.ScrollChangedEvent, ScrollChangedEventHandler);
            dpd.AddValueChanged(itemsControl, ItemSourceChangedHandler);
            // The dictionary entry is what lets later triggers act; an existing entry for the
            // control is replaced.
            _debouncers[itemsControl] = new Debouncer(_debounceTimeout);
        }
        else
        {
            itemsControl.SizeChanged -= OnSizeChanged;
            itemsControl.IsVisibleChanged -= OnVisibileChanged;
            itemsControl.RemoveHandler(ScrollViewer.ScrollChangedEvent, ScrollChangedEventHandler);
            dpd.RemoveValueChanged(itemsControl, ItemSourceChangedHandler);
            // A load already queued on the old debouncer still stops at the GetIsEnabled check in
            // LoadNextItems.
            _debouncers.Remove(itemsControl);
        }
    }


    public static readonly DependencyProperty LoadItemsCommandProperty =
        DependencyProperty.RegisterAttached("LoadItemsCommand", typeof(ICommand), typeof(LazyLoading), new PropertyMetadata(null, OnLoadItemsCommandChanged));

    public static ICommand GetLoadItemsCommand(ItemsControl obj)
    {
        return (ICommand)obj.GetValue(LoadItemsCommandProperty);
    }

    public static void SetLoadItemsCommand(ItemsControl obj, ICommand value)
    {
        obj.SetValue(LoadItemsCommandProperty, value);
    }

    private static void OnLoadItemsCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Reassigning the command also requests a load, so a command bound after enabling can fill
        // a list that is still empty.
        RequestLoadNextItems(d);
    }

    public static readonly DependencyProperty LoadItemsCommandParameterProperty =
        DependencyProperty.RegisterAttached("LoadItemsCommandParameter", typeof(object), typeof(LazyLoading), new PropertyMetadata(null, OnLoadItemsCommandParameterChanged));

    public static object GetLoadItemsCommandParameter(ItemsControl obj)
    {
        return obj.GetValue(LoadItemsCommandParameterProperty);
    }

    public static void SetLoadItemsCommandParameter(ItemsControl obj, object value)
    {
        obj.SetValue(LoadItemsCommandParameterProperty, value);
    }

    private static void OnLoadItemsCommandParameterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        RequestLoadNextItems(d);
    }

    /// <summary>
    /// Stored once so RemoveHandler gets the same delegate that AddHandler registered.
    /// </summary>
    private static ScrollChangedEventHandler ScrollChangedEventHandler { get; } = OnScrollChanged;

    private static void OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        RequestLoadNextItems(sender);
    }

    private static void OnVisibileChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        RequestLoadNextItems(sender);
    }

    private static void OnScrollChanged(object sender, ScrollChangedEventArgs e)
    {
        RequestLoadNextItems(sender);
    }

    private static void OnItemSourceChanged(object? sender, EventArgs e)
    {
        RequestLoadNextItems(sender!);
    }

    private static void RequestLoadNextItems(object sender)
    {
        if (_debouncers.TryGetValue(sender, out var debouncer))
        {
            // Loads run only through the control's debouncer, never directly from an event
            // handler.
            debouncer.Debounce(() => LoadNextItems(sender));
        }
    }

    private static void LoadNextItems(object? sender)
    {
        if (sender is not ItemsControl itemsControl) return;

        // Skips hidden controls, unbound controls and controls that were disabled after the
        // request was queued.
        if (!itemsControl.IsVisible || itemsControl.ItemsSource is null || !GetIsEnabled(itemsControl)) return;

        // Check if the last item is visible
        var lastIndex = itemsControl.Items.Count - 1;
        // When there are items, loading waits until the last item's container exists and is
        // visible. With 20 items it checks index 19, and a null container blocks the load. An
        // empty list skips this check, so the first batch is requested.
        if (itemsControl.Items.Count > 0 && (itemsControl.ItemContainerGenerator.ContainerFromIndex(lastIndex) is not UIElement container || !container.IsVisible)) return;

        var loadItemsCommand = GetLoadItemsCommand(itemsControl);
        var loadItemsCommandParameter = GetLoadItemsCommandParameter(itemsControl);

        // CanExecute receives the same parameter that Execute will get, and a null command means
        // nothing runs.
        if (loadItemsCommand is not null && loadItemsCommand.CanExecute(loadItemsCommandParameter))
        {
            try
            {
                // Any exception thrown by Execute is caught and discarded here.
                loadItemsCommand.Execute(loadItemsCommandParameter);
            }
            catch { }
        }
    }
}
