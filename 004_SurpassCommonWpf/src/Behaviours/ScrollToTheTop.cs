/*
 * Attached behavior that, while OnItemsSourceChanged is true, watches an ItemsControl's
 * ItemsSource through a property descriptor and scrolls a DataGrid back to its first item on each
 * change. Turning it on also hooks Loaded and Unloaded, so the descriptor handler is removed while
 * the control is unloaded and added again when it loads.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Common.Wpf.Behaviours;

public class ScrollToTheTop
{
    /// <summary>
    /// Stored once so the same delegate can be removed again; only a DataGrid is scrolled, other
    /// items controls are left alone.
    /// </summary>
    private static EventHandler ItemSourceChangedHandler { get; } = (sender, e) =>
    {
        if (sender is not DataGrid dataGrid) return;
        var count = dataGrid.Items.Count;
        // An empty grid is left unscrolled, since it has no Items[0] to bring into view.
        if (count > 0)
            dataGrid.ScrollIntoView(dataGrid.Items[0]);
    };

    public static readonly DependencyProperty OnItemsSourceChangedProperty =
        DependencyProperty.RegisterAttached("OnItemsSourceChanged", typeof(bool), typeof(ScrollToTheTop), new PropertyMetadata(ChangeSubscription));

    public static bool GetOnItemsSourceChanged(ItemsControl obj)
    {
        return (bool)obj.GetValue(OnItemsSourceChangedProperty);
    }

    public static void SetOnItemsSourceChanged(ItemsControl obj, bool value)
    {
        obj.SetValue(OnItemsSourceChangedProperty, value);
    }

    private static void ChangeSubscription(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not ItemsControl itemsControl) return;
        // Only a real boolean toggles the subscription; the descriptor handler is held only while
        // the control is loaded and this stays true.
        if (e.NewValue is not bool newValue) return;

        var dpd = DependencyPropertyDescriptor.FromProperty(ItemsControl.ItemsSourceProperty, typeof(ItemsControl));
        if (newValue)
        {
            // The handler is added right away as well as on Loaded, so a control that is already
            // loaded is covered too.
            dpd.AddValueChanged(itemsControl, ItemSourceChangedHandler);
            itemsControl.Loaded += OnLoaded;
            itemsControl.Unloaded += OnUnloaded;
        }
        else
        {
            dpd.RemoveValueChanged(itemsControl, ItemSourceChangedHandler);
            itemsControl.Loaded -= OnLoaded;
            itemsControl.Unloaded -= OnUnloaded;
        }
    }

    private static void OnLoaded(object sender, RoutedEventArgs e)
    {
        var dpd = DependencyPropertyDescriptor.FromProperty(ItemsControl.ItemsSourceProperty, typeof(ItemsControl));
        // Removing first keeps a single registration when Loaded follows the add made in
        // ChangeSubscription or fires more than once.
        dpd.RemoveValueChanged(sender, ItemSourceChangedHandler);
        dpd.AddValueChanged(sender, ItemSourceChangedHandler);
    }

    private static void OnUnloaded(object sender, RoutedEventArgs e)
    {
        var dpd = DependencyPropertyDescriptor.FromProperty(ItemsControl.ItemsSourceProperty, typeof(ItemsControl));
        // Unloaded drops the handler, and Loaded restores it if the control comes back.
        dpd.RemoveValueChanged(sender, ItemSourceChangedHandler);
    }
}
