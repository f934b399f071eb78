using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Common.Wpf.Behaviours;

/// <summary>
/// Attached behaviour that scrolls a DataGrid back to its first row whenever its ItemsSource is
/// replaced.
/// </summary>
public class ScrollToTheTop
{
    /// <summary>
    /// Stored once so the same delegate can be removed again; the cast means it only works on a
    /// DataGrid.
    /// </summary>
    private static EventHandler ItemSourceChangedHandler { get; } = (sender, e) =>
    {
        var dataGrid = (DataGrid)sender;
        var count = dataGrid.Items.Count;
        // An empty grid has no first row to scroll to.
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
        // Only a real boolean toggles the subscription; the descriptor handler stays until this is
        // set back to false.
        if (e.NewValue is not bool newValue) return;

        var dpd = DependencyPropertyDescriptor.FromProperty(ItemsControl.ItemsSourceProperty, typeof(ItemsControl));
        if (newValue)
        {
            dpd.AddValueChanged(itemsControl, ItemSourceChangedHandler);
        }
        else
        {
            dpd.RemoveValueChanged(itemsControl, ItemSourceChangedHandler);
        }
    }
}
