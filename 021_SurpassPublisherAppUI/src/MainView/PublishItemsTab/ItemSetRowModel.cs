/*
 * Presents a group of items as one row that mirrors its children. The set's scored state is
 * derived from the items' states, and its select or score switch is pushed down to every item and
 * to the bulk update target. Each child row is created with this set as its parent and watched for
 * IsScored changes, and each change recalculates the set's own value.
 */
using Surpass.ItemPorting.Core;
using CommunityToolkit.Mvvm.Input;
using System.ComponentModel;

namespace Surpass.Publisher.App.UI.MainView.PublishItemsTab
{
    public class ItemSetRowModel : ItemRowModel
    {
        private bool _isExpanded;
        private bool _skipItemsIsScoredChanged;


        public ItemSetRowModel(ItemSet itemSet, IHighlightedItemsBulkUpdate bulkUpdate) : base(itemSet, bulkUpdate)
        {
            Items = itemSet.Items.Select(ToItemVM).ToArray();
            IsScored = CalculateIsScored();
            // A set with no items starts unselected, and its expand, select and score commands
            // stay disabled.
            IsSelected = Items.Any();

            SwitchIsExpandedCommand = new RelayCommand(SwitchIsExpanded, CanSwitchIsExpanded);
        }


        public IEnumerable<ItemRowModel> Items { get; }
        public bool IsExpanded
        {
            get => _isExpanded;
            private set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }


        public IRelayCommand SwitchIsExpandedCommand { get; }
        private bool CanSwitchIsExpanded()
        {
            return Items.Any();
        }
        private void SwitchIsExpanded()
        {
            IsExpanded = !IsExpanded;
        }


        protected override bool CanSwitchIsSelected()
        {
            return Items.Any();
        }
        protected override void SwitchIsSelected()
        {
            UpdateIsSelected(!IsSelected);
            _bulkUpdate.UpdateIsSelected(IsSelected);
        }
        /// <summary>
        /// Returns true when every item is scored, and false when every item is not scored or there
        /// are no items. It returns null for a mix, or when any item's IsScored is null. For
        /// example, three items with true, true and false give scored 2 and notScored 1, so the
        /// result is null.
        /// </summary>
        private bool? CalculateIsScored()
        {
            if (!Items.Any())
            {
                return false;
            }

            int scored = 0;
            int notScored = 0;

            foreach (var item in Items)
            {
                if (item.IsScored == true)
                {
                    scored++;
                }
                if (item.IsScored == false)
                {
                    notScored++;
                }
            }

            if (notScored == Items.Count())
            {
                return false;
            }
            if (scored == Items.Count())
            {
                return true;
            }

            return null;
        }
        private void OnItemIsScoredChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (_skipItemsIsScoredChanged || e.PropertyName != nameof(IsScored))
            {
                return;
            }
            IsScored = CalculateIsScored();
        }
        protected override bool CanSwitchIsScored()
        {
            return Items.Any();
        }
        protected override void SwitchIsScored()
        {
            // A mixed (null) set becomes false, because null counts as true before it is negated,
            // so the first switch on a mixed set clears scoring.
            var value = !(IsScored ?? true);
            TryUpdateIsScored(value);
            _bulkUpdate.UpdateIsScored(value);
        }
        protected override void UpdateIsSelected(bool value)
        {
            foreach (var item in Items.Cast<IItemUpdate>())
            {
                item.UpdateIsSelected(value);
            }
            IsSelected = value;
        }
        protected override void TryUpdateIsScored(bool value)
        {
            // The flag mutes the per-item change handler while every child is updated, so the set
            // recalculates once afterwards instead of once per item.
            _skipItemsIsScoredChanged = true;
            foreach (var item in Items.Cast<IItemUpdate>())
            {
                item.TryUpdateIsScored(value);
            }
            _skipItemsIsScoredChanged = false;
            IsScored = CalculateIsScored();
        }
        private ItemRowModel ToItemVM(Item item, int order)
        {
            var vm = new ItemRowModel(item, this, order, _bulkUpdate);
            vm.PropertyChanged += OnItemIsScoredChanged;

            return vm;
        }
    }
}
