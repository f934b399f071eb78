/*
 * Represents an item set row that owns one child row per item and keeps its selection and scored
 * state in step with them. Toggling the set pushes the new value down to every child and then to
 * the bulk-update handler. Changes to a child's IsScored flow back up through PropertyChanged and
 * recompute the set's tri-state IsScored.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.Input;
using Surpass.Domain;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals
{
    public class ItemSetRowModel : ItemRowModel
    {
        public ItemSetRowModel(ItemSet itemSet, IHighlightedItemsBulkUpdate bulkUpdate)
            : base(itemSet, bulkUpdate)
        {
            // This Select overload passes each item's index as its order.
            Items = itemSet.Items.Select(ToItemVM).ToArray();
            IsScored = CalculateIsScored();
            // A set starts selected only when it has items; an empty set also cannot be toggled or
            // expanded.
            IsSelected = Items.Any();

            SwitchIsExpandedCommand = new RelayCommand(SwitchIsExpanded, CanSwitchIsExpanded);
        }

        public IEnumerable<ItemRowModel> Items { get; }

        private bool _isExpanded;
        public bool IsExpanded
        {
            get => _isExpanded;
            private set
            {
                _isExpanded = value;
                OnPropertyChanged();
            }
        }

        public IRelayCommand SwitchIsExpandedCommand { get; }

        private bool CanSwitchIsExpanded() => Items.Any();
        private void SwitchIsExpanded() => IsExpanded = !IsExpanded;

        protected override bool CanSwitchIsSelected() => Items.Any();

        protected override void SwitchIsSelected()
        {
            UpdateIsSelected(!IsSelected);
            _bulkUpdate.UpdateIsSelected(IsSelected);
        }

        /// <summary>
        /// Returns false when there are no children or none are scored, true when all are scored,
        /// and null otherwise; for example, two scored children and one unscored child give null.
        /// </summary>
        private bool? CalculateIsScored()
        {
            if (!Items.Any())
                return false;

            int scoredCount = 0;
            int notScoredCount = 0;

            foreach (var item in Items)
            {
                if (item.IsScored == true) scoredCount++;
                if (item.IsScored == false) notScoredCount++;
            }

            if (notScoredCount == Items.Count()) return false;
            if (scoredCount == Items.Count()) return true;

            return null;
        }

        private bool _skipItemsIsScoredChanged = false;
        /// <summary>
        /// Changes are ignored during TryUpdateIsScored, so the loop over children does not
        /// recompute once per child.
        /// </summary>
        private void OnItemIsScoredChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (_skipItemsIsScoredChanged || e.PropertyName != nameof(IsScored))
                return;

            IsScored = CalculateIsScored();
        }

        protected override bool CanSwitchIsScored() => Items.Any();

        protected override void SwitchIsScored()
        {
            // A mixed (null) state maps to false, so the first toggle of a mixed set turns scoring
            // off for all children.
            bool newIsScoredValue = !(IsScored ?? true);
            TryUpdateIsScored(newIsScoredValue);
            _bulkUpdate.UpdateIsScored(newIsScoredValue);
        }

        protected override void UpdateIsSelected(bool value)
        {
            foreach (var item in Items.Cast<IItemUpdate>())
                item.UpdateIsSelected(value);

            IsSelected = value;
        }

        protected override void TryUpdateIsScored(bool value)
        {
            _skipItemsIsScoredChanged = true;

            foreach (var item in Items.Cast<IItemUpdate>())
                item.TryUpdateIsScored(value);

            _skipItemsIsScoredChanged = false;
            // Recomputed once after the loop, from whatever values the children ended up with.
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
