/*
 * Keeps a live item count for a list of rows. Total is fixed at construction, and Selected follows
 * each row's IsSelected changes through PropertyChanged subscriptions. An item set counts as the
 * number of its child items and any other row counts as one, so a selected set of three plus one
 * plain item gives Selected = 4.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals
{
    public class ItemsCounterModel : ObservableObject
    {
        public ItemsCounterModel(IEnumerable<ItemRowModel> itemListItems)
        {
            Total = 0;
            foreach (var item in itemListItems)
            {
                item.PropertyChanged += OnItemIsSelectedChanged;

                var itemCount = GetItemOnlyCount(item);
                Total += itemCount;
                if (item.IsSelected)
                {
                    _selected += itemCount;
                    _selectedItems.Add(item);
                }
            }
        }

        public int Total { get; }

        private int _selected;
        public int Selected
        {
            get => _selected;
            private set => SetProperty(ref _selected, value);
        }

        /// <summary>
        /// Records which rows are already counted, so a repeated IsSelected notification with the
        /// same value neither adds nor subtracts twice.
        /// </summary>
        private readonly HashSet<ItemRowModel> _selectedItems = new();

        private void OnItemIsSelectedChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(ItemRowModel.IsSelected))
                return;

            var item = (ItemRowModel)sender!;
            if (item.IsSelected)
            {
                if (_selectedItems.Add(item))
                    Selected += GetItemOnlyCount(item);
            }
            else
            {
                if (_selectedItems.Remove(item))
                    Selected -= GetItemOnlyCount(item);
            }
        }

        private static int GetItemOnlyCount(ItemRowModel item)
        {
            // A set with no children contributes zero, because ?? replaces only the null that
            // comes from a row that is not a set.
            return (item as ItemSetRowModel)?.Items.Count() ?? 1;
        }
    }
}
