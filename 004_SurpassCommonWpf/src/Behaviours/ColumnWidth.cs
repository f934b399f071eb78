/*
 * Makes a DataGrid placed inside another DataGrid's visual tree copy its column widths from the
 * nearest ancestor grid. The first child grid enabled for an ancestor creates a
 * SynchronizationContext holding the handlers it subscribes on that source: per-column ActualWidth
 * changes, column reordering and changes to the Columns collection. Later children join the
 * context's TargetGrids list, and removing the last one unsubscribes everything and drops the
 * entry. Columns are matched by DisplayIndex, only loaded targets are written, and each target
 * also syncs itself when it raises Loaded.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Surpass.Common.Wpf.Behaviours;
public class ColumnWidth
{
    public static readonly DependencyProperty SyncWithParentDatagridProperty =
        DependencyProperty.RegisterAttached
        (
            "SyncWithParentDatagrid", typeof(bool),
            typeof(ColumnWidth),
            new PropertyMetadata(OnSyncWithParentDatagridChanged)
        );

    /// <summary>
    /// Shared by all grids and keyed by source grid, so each source has one set of subscriptions
    /// however many targets follow it.
    /// </summary>
    private static readonly Dictionary<DataGrid, SynchronizationContext> _contexts = [];

    public static bool GetSyncWithParentDatagrid(DataGrid grid) =>
        (bool)grid.GetValue(SyncWithParentDatagridProperty);

    public static void SetSyncWithParentDatagrid(DataGrid grid, bool isEnabled) =>
        grid.SetValue(SyncWithParentDatagridProperty, isEnabled);

    private static void OnSyncWithParentDatagridChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not DataGrid grid || e.NewValue is not bool isEnabled) return;
        // The parent is found by walking the visual tree, so the grid must already be in that tree
        // when the property changes, or this throws.
        if (!TryGetParentGrid(grid, out var sourceGrid))
        {
            throw new InvalidOperationException("Parent grid not found.");
        }
        _contexts.TryGetValue(sourceGrid, out var context);
        if (isEnabled)
        {
            // Lazily creates and stores the context on first use, so each source grid is
            // subscribed only once.
            context ??= _contexts[sourceGrid] = EnableSynchronization(sourceGrid);
            context.TargetGrids.Add(grid);
            grid.Loaded += Synchronize;
        }
        else if (context is not null)
        {
            grid.Loaded -= Synchronize;
            context.TargetGrids.Remove(grid);
            // Tears down the source subscriptions only when no target is left.
            if (!context.TargetGrids.Any())
            {
                DisableSynchronization(sourceGrid, context);
                _contexts.Remove(sourceGrid);
            }
        }
    }

    private static SynchronizationContext EnableSynchronization(DataGrid sourceGrid)
    {
        var descriptor = DependencyPropertyDescriptor.FromProperty(DataGridColumn.ActualWidthProperty, typeof(DataGridColumn));
        var columnWidthhandler = CreateColumnWidthChangedHandler(sourceGrid);
        // Width listeners are added only to columns present at this moment. A column added later
        // triggers a full resync through CollectionChanged but gets no width listener of its own.
        foreach (DataGridColumn column in sourceGrid.Columns)
        {
            descriptor.AddValueChanged(column, columnWidthhandler);
        }
        var columnReorderedHandler = CreateReorderedHandler(sourceGrid);
        sourceGrid.ColumnReordered += columnReorderedHandler;
        var columnsChangedHandler = CreateColumnsChangedHandler(sourceGrid);
        sourceGrid.Columns.CollectionChanged += columnsChangedHandler;
        // The handler instances are kept so DisableSynchronization can pass the same delegates to
        // the matching unsubscribe calls.
        return new(columnWidthhandler, columnReorderedHandler, columnsChangedHandler);
    }

    private static void DisableSynchronization(DataGrid sourceGrid, SynchronizationContext context)
    {
        sourceGrid.Columns.CollectionChanged -= context.SourceGridColumnsChangedHandler;
        sourceGrid.ColumnReordered -= context.SourceGridColumnsReorderedHandler;
        var descriptor = DependencyPropertyDescriptor.FromProperty(DataGridColumn.ActualWidthProperty, typeof(DataGridColumn));
        foreach (DataGridColumn column in sourceGrid.Columns)
        {
            // RemoveValueChanged must get the same delegate instance that was added, which is why
            // it comes from the stored context.
            descriptor.RemoveValueChanged(column, context.SourceGridColumnWidthCahngedHandler);
        }
    }

    private static void Synchronize(DataGrid sourceGrid, IEnumerable<DataGrid> targetGrids)
    {
        foreach (var column in sourceGrid.Columns)
        {
            Synchronize(column, targetGrids);
        }
    }

    private static void Synchronize(DataGridColumn sourceColumn, IEnumerable<DataGrid> targetGrids)
    {
        // Example: a source column at DisplayIndex 2 with ActualWidth 120 sets Width to 120 pixels
        // on the DisplayIndex 2 column of every loaded target grid. Unloaded targets are skipped
        // here and catch up from their own Loaded event.
        foreach (var column in targetGrids
            .Where(x => x.IsLoaded)
            .SelectMany(x => x.Columns)
            .Where(x => x.DisplayIndex == sourceColumn.DisplayIndex))
        {
            column.Width = sourceColumn.ActualWidth;
        }
    }

    /// <summary>
    /// Loaded handler on a target grid. It copies every source column into only this grid.
    /// </summary>
    private static void Synchronize(object targetGrid, RoutedEventArgs e)
    {
        var dataGrid = (DataGrid)targetGrid;
        if (TryGetParentGrid(dataGrid, out var sourceGrid))
        {
            Synchronize(sourceGrid, [dataGrid]);
        }
    }

    private static NotifyCollectionChangedEventHandler CreateColumnsChangedHandler(DataGrid sourceGrid) =>
        (s, e) =>
        {
            // Each handler looks up the context when the event fires rather than capturing it, so
            // it does nothing once the source's entry has been removed.
            if (_contexts.TryGetValue(sourceGrid, out var context))
            {
                Synchronize(sourceGrid, context.TargetGrids);
            }
        };

    private static EventHandler CreateColumnWidthChangedHandler(DataGrid sourceGrid) =>
        (s, e) =>
        {
            if (_contexts.TryGetValue(sourceGrid, out var context))
            {
                Synchronize((DataGridColumn)s, context.TargetGrids);
            }
        };

    private static EventHandler<DataGridColumnEventArgs> CreateReorderedHandler(DataGrid sourceGrid) =>
        (s, e) =>
        {
            if (_contexts.TryGetValue(sourceGrid, out var context))
            {
                Synchronize(sourceGrid, context.TargetGrids);
            }
        };

    /// <summary>
    /// Starts from the element's parent, so the element never matches itself. Returns the nearest
    /// DataGrid ancestor, or false when the walk reaches the root.
    /// </summary>
    private static bool TryGetParentGrid(DependencyObject element, [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out DataGrid? parent)
    {
        do
        {
            element = VisualTreeHelper.GetParent(element);
        } while (element is not null && element is not DataGrid);
        parent = (DataGrid?)element;
        return element is not null;
    }

    /// <summary>
    /// Holds the exact delegates subscribed on one source grid, plus the target grids currently
    /// following it.
    /// </summary>
    private record class SynchronizationContext(EventHandler SourceGridColumnWidthCahngedHandler,
                                                EventHandler<DataGridColumnEventArgs> SourceGridColumnsReorderedHandler,
                                                NotifyCollectionChangedEventHandler SourceGridColumnsChangedHandler)
    {
        public List<DataGrid> TargetGrids { get; } = [];
    }
}
