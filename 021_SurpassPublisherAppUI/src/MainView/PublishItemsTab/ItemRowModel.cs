/*
 * Wraps one item as a grid row with selection and scoring state, sort ranks and toggle commands.
 * Rows start selected, and their scoring comes from the item's default. A row built with an owning
 * set is a child row and cannot be toggled on its own. A toggle changes the row and then passes
 * the new value to the bulk-update target, so every highlighted row follows. The explicit
 * IItemUpdate members send bulk writes to virtual methods that a subclass can override.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Surpass.Domain;
using System;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals
{
    public class ItemRowModel : ObservableObject, IItemUpdate
    {
        protected readonly IHighlightedItemsBulkUpdate _bulkUpdate;
        protected readonly Item Item;

        public ItemRowModel(Item item, IHighlightedItemsBulkUpdate bulkUpdate)
        {
            Item = item;
            _bulkUpdate = bulkUpdate;

            _isSelected = true;
            _isScored = item.IsScoredByDefault;

            SwitchIsSelectedCommand = new RelayCommand(SwitchIsSelected, CanSwitchIsSelected);
            SwitchIsScoredCommand = new RelayCommand(SwitchIsScored, CanSwitchIsScored);
        }

        public ItemRowModel(Item item, ItemSetRowModel itemSet, int itemSetOrder, IHighlightedItemsBulkUpdate bulkUpdate)
            : this(item, bulkUpdate)
        {
            ItemSet = itemSet;
            ItemSetOrder = itemSetOrder;
        }
        
        public long Id 
            => Item.Id;
        public string SurpassId
            => Item.SurpassId;
        public string Name
            => Item.Name;
        public ItemType Type
            => Item.Type;
        public string TypeName 
            => Item.TypeName;
        public string SubjectReference 
            => Item.Subject.Reference;
        public string SubjectName 
            => Item.Subject.Name;

        public ItemSetRowModel? ItemSet { get; }
        public int ItemSetOrder { get; }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            protected set 
            {
                _isSelected = value;
                OnPropertyChanged();
            } 
        }

        public IRelayCommand SwitchIsSelectedCommand { get; }

        protected virtual bool CanSwitchIsSelected()
        {
            // Only rows outside a set can be toggled directly.
            return ItemSet is null;
        }
        protected virtual void SwitchIsSelected()
        {
            IsSelected = !IsSelected;
            _bulkUpdate.UpdateIsSelected(IsSelected);
        }
        /// <summary>
        /// Sort rank is 0 for child rows, 1 for unselected and 2 for selected, so an ascending sort
        /// puts child rows first.
        /// </summary>
        public int IsSelectedOrder => 
            CanSwitchIsSelected()
            ? (IsSelected) 
                ? 2
                : 1
            : 0;

        private bool? _isScored;
        public bool? IsScored
        {
            get => _isScored;
            protected set
            {
                _isScored = value;
                OnPropertyChanged();
            } 
        }

        public IRelayCommand SwitchIsScoredCommand { get; }
        
        protected virtual bool CanSwitchIsScored()
        {
            return Item.CanBeScored;
        }

        protected virtual void SwitchIsScored()
        {
            // An unset (null) value counts as true, so the first click on it gives false.
            var isScored = !(IsScored ?? true);
            IsScored = isScored;
            _bulkUpdate.UpdateIsScored(isScored);
        }

        /// <summary>
        /// Sort rank is 0 when the item cannot be scored, then 1 for false, 2 for null and 3 for
        /// true.
        /// </summary>
        public int IsScoredOrder =>
            CanSwitchIsScored()
            ? IsScored switch
            {
                null => 2,
                false => 1,
                true => 3,
            }
            : 0;

        /// <summary>
        /// Bulk writes skip CanSwitchIsSelected, so child rows can still be changed this way.
        /// </summary>
        protected virtual void UpdateIsSelected(bool value)
            => IsSelected = value;
        protected virtual void TryUpdateIsScored(bool value)
        {
            // Rows whose item cannot be scored keep their value, which is why callers recompute
            // IsAllScored afterwards.
            if(CanSwitchIsScored())
                IsScored = value;
        }
        void IItemUpdate.UpdateIsSelected(bool value)
            => UpdateIsSelected(value);
        void IItemUpdate.TryUpdateIsScored(bool value)
            => TryUpdateIsScored(value);

        public bool IsNotScoredBasicPageOrSurveyTooltipVisible
            => !Item.CanBeScored;
    }
}
