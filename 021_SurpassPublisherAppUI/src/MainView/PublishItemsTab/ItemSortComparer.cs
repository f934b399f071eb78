/*
 * Sorts item rows by a list of property keys in priority order, while keeping item-set members
 * together with their set. A row's own ItemSet is placed before its members. Two rows in the same
 * set are ordered by ItemSetOrder. Otherwise each key is evaluated on the row's ItemSet when it
 * has one, so members sort by their set's values and stay next to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Surpass.Publisher.App.UI.MainView.PublishItemsTab
{
    public class ItemSortComparer : IComparer<ItemRowModel>, IComparer
    {
        /// <summary>
        /// Earlier entries take precedence; a later key only breaks ties left by the earlier ones.
        /// </summary>
        public List<(string Name, Func<ItemRowModel, ItemRowModel, int> CompareBy)> PropertyComparers { get; } = new();
        
        public void AddProperty<T>(string name, Func<ItemRowModel, T> getValue, ListSortDirection? direction)
        {
            // Re-adding an existing name removes it and appends it at the end, so it drops to
            // lowest priority. A null direction just removes the key.
            var index = PropertyComparers.FindIndex(x => x.Name == name);

            if (index > -1)
            {
                PropertyComparers.RemoveAt(index);
            }

            if (direction == null)
            {
                return;
            }

            var comparer = CreatePropertyComparer(getValue, direction.Value);

            PropertyComparers.Add((name, comparer));
        }

        public void ClearProperties()
        {
            PropertyComparers.Clear();
        }

        private static Func<ItemRowModel, ItemRowModel, int> CreatePropertyComparer<T>(
            Func<ItemRowModel, T> getValue,
            ListSortDirection direction)
        {
            var valueComparer = Comparer<T>.Default;

            // Descending order is obtained by swapping the arguments given to Comparer<T>.Default.
            if (direction == ListSortDirection.Descending)
            {
                return (x, y) => valueComparer.Compare(
                    getValue(y?.ItemSet ?? y),
                    getValue(x?.ItemSet ?? x));
            }
            else
            {
                return (x, y) => valueComparer.Compare(
                    getValue(x?.ItemSet ?? x),
                    getValue(y?.ItemSet ?? y));
            }
        }

        public int Compare(ItemRowModel x, ItemRowModel y)
        {
            // A set row goes before its own member row.
            if (x != null && x == y?.ItemSet)
            {
                return -1;
            }

            if (y != null && y == x?.ItemSet)
            {
                return 1;
            }

            if (x?.ItemSet != null)
            {
                if (y?.ItemSet != null)
                {
                    if (x.ItemSet == y.ItemSet)
                    {
                        // Subtracting the orders gives the sign; for example, orders 3 and 1 give
                        // 2, so x sorts after y.
                        return x.ItemSetOrder - y.ItemSetOrder;
                    }
                }
            }

            foreach (var (_, compareProperty) in PropertyComparers)
            {
                var result = compareProperty(x, y);

                if (result != 0)
                {
                    return result;
                }
            }

            return 0;
        }

        /// <summary>
        /// The non-generic form lets sorting APIs that take IComparer use this class; objects that
        /// are not rows become null.
        /// </summary>
        int IComparer.Compare(object x, object y) => Compare(x as ItemRowModel, y as ItemRowModel);
    }
}
