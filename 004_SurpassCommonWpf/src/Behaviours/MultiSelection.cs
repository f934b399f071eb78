/*
 * Attached behavior that keeps a Selector's selection and a bound IList of selected items in step
 * in both directions. Enabling records the selector's CanSelectMultiple value and forces it to
 * true, copies the list into the selection, then subscribes to SelectionChanged and, if the list
 * raises collection changes, to those as well. Disabling undoes these steps. Selection changes
 * reach the list as Remove and Add calls. List changes are marshalled to the selector's dispatcher
 * and applied through SelectorInternalApi. A static set of selectors that are mid-sync stops each
 * direction from echoing its own change back to the other.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Surpass.Common.Wpf.Controls;

namespace Surpass.Common.Wpf.Behaviours;

public class MultiSelection
{
    public static readonly DependencyProperty IsEnabledProperty =
        DependencyProperty.RegisterAttached("IsEnabled", typeof(bool), typeof(MultiSelection), new FrameworkPropertyMetadata(false, OnIsEnabledChanged));

    public static readonly DependencyProperty SelectedItemsSourceProperty =
        DependencyProperty.RegisterAttached("SelectedItemsSource", typeof(IList), typeof(MultiSelection), new FrameworkPropertyMetadata(null, OnSelectedItemsSourceChanged));

    /// <summary>
    /// A selector in this set has a sync in progress; each sync method checks the set first and
    /// adds and removes the selector around its work in try/finally.
    /// </summary>
    private static readonly ISet<Selector> _syncingSelectors = new HashSet<Selector>();
    /// <summary>
    /// Holds the CanSelectMultiple value seen at enabling time, so disabling can put it back.
    /// </summary>
    private static readonly Dictionary<Selector, bool> _defaultCanSelectMultiple = [];
    /// <summary>
    /// One stored handler per selector, so the same delegate can be detached from the list later.
    /// </summary>
    private static readonly Dictionary<Selector, NotifyCollectionChangedEventHandler> _sourceCollectionChangedHandlers = [];

    public static bool GetIsEnabled(Selector selector)
    {
        return (bool)selector.GetValue(IsEnabledProperty);
    }

    public static void SetIsEnabled(Selector selector, bool value)
    {
        selector.SetValue(IsEnabledProperty, value);
    }

    private static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var selector = (Selector)d;
        // Any value other than true disables the behavior, undoing the subscriptions and
        // CanSelectMultiple in reverse of the enabling order.
        if (e.NewValue is not (true and bool))
        {
            UnsubscribeFromSyncEvents(selector);
            RestoreCanSelectMultiple(selector);
            return;
        }

        // Multiple selection is switched on before the first sync, which may select several items,
        // and that sync runs before the handlers are attached.
        EnableCanSelectMultiple(selector);
        SyncWithSource(selector);
        SubscribeToSyncEvents(selector);
    }

    private static void OnSelectorSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var selector = (Selector)sender;

        // Selectors filled through Items rather than ItemsSource are not synced back to the list.
        if (selector.ItemsSource is null) return;

        SyncOnSelectionChanged(selector, e);
    }

    private static void SubscribeToSyncEvents(Selector selector)
    {
        selector.SelectionChanged += OnSelectorSelectionChanged;

        if (GetSelectedItemsSource(selector) is INotifyCollectionChanged incc)
            SubscribeToSourceCollectionChanged(selector, incc);
    }

    private static void UnsubscribeFromSyncEvents(Selector selector)
    {
        selector.SelectionChanged -= OnSelectorSelectionChanged;

        if (GetSelectedItemsSource(selector) is INotifyCollectionChanged incc)
            UnsubscribeFromSourceCollectionChanged(selector, incc);
    }

    public static IList GetSelectedItemsSource(Selector obj)
    {
        return (IList)obj.GetValue(SelectedItemsSourceProperty);
    }

    public static void SetSelectedItemsSource(Selector obj, IList value)
    {
        obj.SetValue(SelectedItemsSourceProperty, value);
    }

    private static void OnSelectedItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var selector = (Selector)d;

        // While the behavior is disabled, the new list is only stored; it is read and subscribed
        // when IsEnabled turns true.
        if (!GetIsEnabled(selector)) return;

        if (e.OldValue is INotifyCollectionChanged inccOld) UnsubscribeFromSourceCollectionChanged(selector, inccOld);
        SyncWithSource(selector);
        if (e.NewValue is INotifyCollectionChanged inccNew) SubscribeToSourceCollectionChanged(selector, inccNew);
    }

    private static bool IsSelectionSyncing(Selector selector) => _syncingSelectors.Contains(selector);

    private static void StartSyncSelection(Selector selector) => _syncingSelectors.Add(selector);

    private static void StopSyncSelection(Selector selector) => _syncingSelectors.Remove(selector);

    private static void SyncOnSelectionChanged(Selector selector, SelectionChangedEventArgs e)
    {
        var targetSelectedItems = GetSelectedItemsSource(selector);
        // Skipped while a list-driven sync for this selector is running, since the selection
        // change it raised came from the list.
        if (targetSelectedItems is null || IsSelectionSyncing(selector)) return;

        StartSyncSelection(selector);
        try
        {
            // Removals are applied before additions: with RemovedItems [A] and AddedItems [B], the
            // list loses A and then gains B.
            foreach (var removedItem in e.RemovedItems)
                targetSelectedItems.Remove(removedItem);

            foreach (var addedItem in e.AddedItems)
                targetSelectedItems.Add(addedItem);
        }
        finally
        {
            StopSyncSelection(selector);
        }
    }

    private static void SyncWithSource(Selector selector)
    {
        var targetSelectedItems = GetSelectedItemsSource(selector);
        if (targetSelectedItems is null || IsSelectionSyncing(selector)) return;

        StartSyncSelection(selector);
        try
        {
            // Sync selected items from the item source collection with the target selected items collection
            var items = selector.Items.Cast<object>();
            var selectedItems = targetSelectedItems.Cast<object>();
            // Only list entries also present in Items are selected, in Items order, and Intersect
            // drops duplicates. For example, Items A, B, C with the list C, X, A gives A, C.
            var intersect = items.Intersect(selectedItems);

            var selectorInternalAccessor = new SelectorInternalApi(selector);
            selectorInternalAccessor.SetSelectedItemsImpl(intersect);
        }
        finally
        {
            StopSyncSelection(selector);
        }
    }

    private static void SyncOnSourceCollectionChanged(Selector selector, NotifyCollectionChangedEventArgs e)
    {
        if (IsSelectionSyncing(selector)) return;

        // Not null here, because this runs only from a handler attached to a list that was the
        // current SelectedItemsSource.
        var selectedItems = GetSelectedItemsSource(selector)!;
        var selectorInternalAccessor = new SelectorInternalApi(selector);

        StartSyncSelection(selector);
        try
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var newItem in e.NewItems!)
                        selectorInternalAccessor.SelectedItemsImpl.Add(newItem);
                    break;

                case NotifyCollectionChangedAction.Remove:
                    foreach (var oldItem in e.OldItems!)
                        selectorInternalAccessor.SelectedItemsImpl.Remove(oldItem);
                    break;

                // Replace adds the new items before removing the old ones.
                case NotifyCollectionChangedAction.Replace:
                    foreach (var newItem in e.NewItems!)
                        selectorInternalAccessor.SelectedItemsImpl.Add(newItem);
                    foreach (var oldItem in e.OldItems!)
                        selectorInternalAccessor.SelectedItemsImpl.Remove(oldItem);
                    break;

                // Reordering the list leaves the selection as it is.
                case NotifyCollectionChangedAction.Move:
                    break;

                case NotifyCollectionChangedAction.Reset:
                    // Reset applies the whole current list, without the intersection with Items
                    // that SyncWithSource performs.
                    selectorInternalAccessor.SetSelectedItemsImpl(selectedItems);
                    break;

                default:
                    throw new NotSupportedException();
            }
        }
        finally
        {
            StopSyncSelection(selector);
        }
    }

    private static void EnableCanSelectMultiple(Selector selector)
    {
        var selectorInternalAccessor = new SelectorInternalApi(selector);
        _defaultCanSelectMultiple[selector] = selectorInternalAccessor.CanSelectMultiple;
        selectorInternalAccessor.CanSelectMultiple = true;
    }

    private static void RestoreCanSelectMultiple(Selector selector)
    {
        var selectorInternalAccessor = new SelectorInternalApi(selector);
        // Relies on EnableCanSelectMultiple having stored an entry for this selector.
        selectorInternalAccessor.CanSelectMultiple = _defaultCanSelectMultiple[selector];
        _defaultCanSelectMultiple.Remove(selector);
    }

    private static void SubscribeToSourceCollectionChanged(Selector selector, INotifyCollectionChanged source)
    {
        // Dispatcher.Invoke runs the sync synchronously on the selector's thread, so a list
        // changed from another thread still updates the selection there.
        var handler = new NotifyCollectionChangedEventHandler((d, e) => selector.Dispatcher.Invoke(() => SyncOnSourceCollectionChanged(selector, e)));
        // Overwrites any handler already stored for this selector.
        _sourceCollectionChangedHandlers[selector] = handler;
        source.CollectionChanged += handler;
    }

    private static void UnsubscribeFromSourceCollectionChanged(Selector selector, INotifyCollectionChanged source)
    {
        // Only the handler stored for this selector is detached; if none is stored, nothing
        // happens.
        if (_sourceCollectionChangedHandlers.Remove(selector, out var handler))
            source.CollectionChanged -= handler;
    }
}
