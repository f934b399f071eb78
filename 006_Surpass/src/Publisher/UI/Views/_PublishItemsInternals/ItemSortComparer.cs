using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public class ItemSortComparer : IComparer<ItemRowModel>, IComparer
{
    public List<(string Name, Func<ItemRowModel, ItemRowModel, int> CompareByProperty)> PropertyComparers { get; } = new();

    public void AddProperty<T>(
        string name,
        Func<ItemRowModel, T> getValue,
        ListSortDirection? direction
    )
    {
        // Re-adding a name removes its old entry and appends the new one, so the most recently
        // sorted column becomes the lowest-priority tie-breaker.
        var existingIndex = PropertyComparers.FindIndex(x => x.Name == name);
        if (existingIndex is > -1)
        {
            PropertyComparers.RemoveAt(existingIndex);
        }

        // A null direction only removes the column from sorting.
        if (direction is null)
        {
            return;
        }

        var compareProperty = CreatePropertyComparer(getValue, direction.Value);
        PropertyComparers.Add((name, compareProperty));
    }

    public void ClearProperties()
        => PropertyComparers.Clear();

    private static Func<ItemRowModel, ItemRowModel, int> CreatePropertyComparer<T>(
        Func<ItemRowModel, T>  getValue,
        ListSortDirection direction
    )
    {
        var valueComparer = Comparer<T>.Default;

        // Descending swaps the arguments instead of negating the result. Rows in a set are
        // compared by their set's value, so set members sort together with the set row.
        return (direction) switch
        {
            (ListSortDirection.Descending) => (x, y) => valueComparer.Compare(getValue((y)?.ItemSet ?? y), getValue((x)?.ItemSet ?? x)),
            _ => (x, y) => valueComparer.Compare(getValue((x)?.ItemSet ?? x), getValue((y)?.ItemSet ?? y))
        };
    }

    public int Compare(ItemRowModel? x, ItemRowModel? y)
    {
        // Handles when sorting by a property and a customer item set appears with no item set
        // Indented item rows should always appear below their custom item set
        if (x is not null && ReferenceEquals(x, y?.ItemSet))
        {
            return -1;
        }

        if (y is not null && ReferenceEquals(y, x?.ItemSet))
        {
            return 1;
        }

        // Handles when sorting by multiple properties and NOT Item Set and the items are only specific items from an item set
        // and not including all items of the item set (this builds correct ordering)
        if (x?.ItemSet is not null && y?.ItemSet is not null && ReferenceEquals(x.ItemSet, y.ItemSet))
        {
            return x.ItemSetOrder - y.ItemSetOrder;
        }

        foreach (var (_, compare) in PropertyComparers)
        {
            var result = compare(x, y);
            if (result is not 0)
            {
                return result;
            }
        }

        // Ties on every column return 0, so the final order depends on the sort algorithm's
        // stability.
        return 0;
    }

    /// <summary>
    /// Non-ItemRowModel arguments become null and are compared as null rows.
    /// </summary>
    int IComparer.Compare(object? x, object? y)
        => Compare(x as ItemRowModel, y as ItemRowModel);
}
