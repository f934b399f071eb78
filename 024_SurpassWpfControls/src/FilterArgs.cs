/*
 * Wraps a FilterItem with an observable list of chosen filter strings for FilterItemHandler
 * callbacks; equality and hashing use only the wrapped item and ignore FilterValue.
 */
using System;
using System.Collections.ObjectModel;

namespace Surpass.Wpf.Controls;
public class FilterItemArgs(FilterItem item)
{
    public FilterItem Item { get; } = item;
    public ObservableCollection<string> FilterValue { get; } = [];

    public override bool Equals(object? obj)
    {
        if (obj is FilterItemArgs args)
        {
            return Item.Equals(args.Item);
        }

        // Any object that is not a FilterItemArgs yields false here, because object.Equals
        // compares references.
        return base.Equals(obj);
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(Item);
    }
}
public delegate void FilterItemHandler(FilterItemArgs args);
