/*
 * Replaces DataGrid's built-in header sorting with a bindable array of SortColumn entries, each a
 * member path and a direction. The grid's own view is never sorted here. Clicking a header cycles
 * that column through ascending, descending and unsorted, then writes the new array back through
 * the two-way Columns property. The header arrows are refreshed from the array when the behaviour
 * is enabled, when Columns changes, and when ItemsSource changes.
 */
using System;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Surpass.Common.Wpf.Behaviours;

public class CustomSort
{
    public static readonly DependencyProperty IsEnabledProperty =
        DependencyProperty.RegisterAttached
        (
            "IsEnabled", typeof(bool),
            typeof(CustomSort),
            new FrameworkPropertyMetadata(false, OnIsEnabledChanged)
        );

    public static readonly DependencyProperty ColumnsProperty =
        DependencyProperty.RegisterAttached
        (
            "Columns", typeof(SortColumn[]),
            typeof(CustomSort),
            new FrameworkPropertyMetadata(Array.Empty<SortColumn>(), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnColumnsChanged)
        );

    /// <summary>
    /// A single static delegate instance, so RemoveValueChanged can match the one passed to
    /// AddValueChanged.
    /// </summary>
    private static EventHandler ItemSourceChangedHandler { get; } = (s, e) => UpdateColumnHeaders((DataGrid)s);

    public static bool GetIsEnabled(DataGrid grid) =>
        (bool)grid.GetValue(IsEnabledProperty);

    public static void SetIsEnabled(DataGrid grid, bool value) =>
        grid.SetValue(IsEnabledProperty, value);

    private static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not DataGrid grid || e.NewValue is not bool isEnabled) return;
        var descriptor = DependencyPropertyDescriptor.FromProperty(ItemsControl.ItemsSourceProperty, typeof(ItemsControl));
        if (isEnabled)
        {
            grid.Sorting += OnGridSorting;
            descriptor.AddValueChanged(grid, ItemSourceChangedHandler);
            UpdateColumnHeaders(grid);
        }
        else
        {
            grid.Sorting -= OnGridSorting;
            descriptor.RemoveValueChanged(grid, ItemSourceChangedHandler);
        }
    }

    public static SortColumn[] GetColumns(DataGrid grid) =>
        (SortColumn[])grid.GetValue(ColumnsProperty);

    public static void SetColumns(DataGrid grid, SortColumn[] value) =>
        grid.SetValue(ColumnsProperty, value);

    private static void OnColumnsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is DataGrid grid)
        {
            UpdateColumnHeaders(grid);
        }
    }

    private static void UpdateColumnHeaders(DataGrid grid)
    {
        // ToImmutableDictionary throws on duplicate keys, so Columns must not hold the same
        // MemberPath twice. Columns absent from the array get a null direction, which clears their
        // arrow.
        var sortColumns = GetColumns(grid).ToImmutableDictionary(x => x.MemberPath);
        foreach (var column in grid.Columns)
        {
            column.SortDirection = sortColumns.TryGetValue(column.SortMemberPath, out var sortColumn) ? sortColumn.Direction : null;
        }
    }

    private static void OnGridSorting(object sender, DataGridSortingEventArgs e)
    {
        var grid = (DataGrid)sender;
        // Example: null becomes Ascending, Ascending becomes Descending, and Descending becomes
        // null.
        e.Column.SortDirection = NextDirection(e.Column.SortDirection);
        var columns = Merge(GetColumns(grid), e.Column);
        // Setting Columns fires OnColumnsChanged, which refreshes every header, including arrows
        // cleared on other columns.
        SetColumns(grid, columns);
        // Marking the event handled stops the DataGrid from running its default sort.
        e.Handled = true;
    }

    private static ListSortDirection? NextDirection(ListSortDirection? direction) =>
        direction switch
        {
            null => ListSortDirection.Ascending,
            ListSortDirection.Ascending => ListSortDirection.Descending,
            _ => null
        };

    private static SortColumn[] Merge(SortColumn[] sortColumns, DataGridColumn column)
    {
        // With Shift held, the other sort columns are kept and this column is taken out so it can
        // be re-added at the end. Without Shift, only this column remains. Example: with [Name
        // Asc, Age Desc], a Shift-click on Name gives [Age Desc, Name Desc], while a plain click
        // gives [Name Desc].
        var newColumns = Keyboard.Modifiers.HasFlag(ModifierKeys.Shift) ?
                         sortColumns.Where(x => x.MemberPath != column.SortMemberPath) :
                         Array.Empty<SortColumn>();
        // A null direction drops the column from the sort entirely.
        if (column.SortDirection is not null)
        {
            var newColumn = new SortColumn(column.SortMemberPath, column.SortDirection.Value);
            newColumns = newColumns.Append(newColumn);
        }
        return newColumns.ToArray();
    }
}

public record SortColumn(string MemberPath, ListSortDirection Direction);
