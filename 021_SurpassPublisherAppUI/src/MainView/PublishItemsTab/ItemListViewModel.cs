/*
 * Drives the publish-items list. It loads the rows for an item list, keeps tri-state "all
 * selected" and "all scored" summaries, expands item sets in place and hands the selection to the
 * publish wizard. Loading runs through InitializeAsync, called directly or from ReloadAsync, and
 * moves the loader, grid, empty-list and error flags through start, failed and success states.
 * _sourceItems holds the top-level rows, while _visibleItems, exposed as Items, also holds the
 * children of expanded sets. Rows call back through IHighlightedItemsBulkUpdate, so a toggle on
 * one row is applied to every highlighted row.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Surpass.Publisher.Features.Publish;
using Surpass.Publisher.UI.Components;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals
{
    public class ItemListViewModel : ObservableObject, IHighlightedItemsBulkUpdate, IDisposable
    {
        private readonly IPublishItemsViewService _viewService;
        private readonly IItemListLiveSearchService _listSearchService;
        private readonly IViewRouter _router;

        public ItemListViewModel(IPublishItemsViewService viewService,
                                 IItemListLiveSearchService listSearchService,
                                 IViewRouter router)
        {
            _viewService = viewService;
            _listSearchService = listSearchService;
            _router = router;

            // Items wraps _visibleItems, so inserts and removals on _visibleItems are what the
            // grid sees.
            Items = new ReadOnlyObservableCollection<ItemRowModel>(_visibleItems);

            // The first counter is built over the still-empty source array; each load replaces it
            // with a counter for the new rows.
            _counter = new ItemsCounterModel(_sourceItems);

            ReloadCommand = new AsyncRelayCommand(ReloadAsync, CanReload);
            PublishCommand = new RelayCommand(Publish, CanPublish);
            SwitchIsAllSelectedCommand = new RelayCommand(SwitchIsAllSelected);
            SwitchIsAllScoredCommand = new RelayCommand(SwitchIsAllScored);
        }

        private string _subject = string.Empty;
        public string Subject
        {
            get => _subject;
            private set => SetProperty(ref _subject, value);
        }

        private string _reference = string.Empty;
        public string Reference
        {
            get => _reference;
            private set => SetProperty(ref _reference, value);
        }

        /// <summary>
        /// These are the rows that bulk updates apply to; the list is cleared on each successful
        /// load because the old rows are replaced.
        /// </summary>
        public List<ItemRowModel> HighlightedItems { get; } = new();
        private ItemRowModel[] _sourceItems = Array.Empty<ItemRowModel>();
        private readonly ObservableCollectionEx<ItemRowModel> _visibleItems = new();
        public ReadOnlyObservableCollection<ItemRowModel> Items { get; }

        private ItemsCounterModel _counter;
        public ItemsCounterModel Counter
        {
            get => _counter;
            private set => SetProperty(ref _counter, value);
        }

        private bool? _isAllSelected = true;
        public bool? IsAllSelected
        {
            get => _isAllSelected;
            private set 
            {
                _isAllSelected = value;
                OnPropertyChanged();
            } 
        }

        /// <summary>
        /// Returns false when there are no rows or none are selected, true when every top-level row
        /// is selected, and null for a mix, for example 2 of 5 selected.
        /// </summary>
        private bool? CalculateIsAllSelected()
        {
            if (!_sourceItems.Any())
                return false;

            var selectedItemsCount = _sourceItems.Count(x => x.IsSelected);
            if (selectedItemsCount == 0)
                return false;
            if (selectedItemsCount == _sourceItems.Length)
                return true;

            return null;
        }

        public IRelayCommand SwitchIsAllSelectedCommand { get; }

        bool _ignoreItemIsSelectedChanged;
        private void SwitchIsAllSelected()
        {
            // The mixed state (null) counts as true here, so a click clears every row; false turns
            // all rows on and true turns them all off.
            var newValue = !(IsAllSelected ?? true);
            UpdateIsSelected(_sourceItems, newValue);
        }

        private bool? _isAllScored = false;
        public bool? IsAllScored
        {
            get => _isAllScored;
            private set 
            {
                _isAllScored = value;
                OnPropertyChanged();
            } 
        }

        /// <summary>
        /// Rows whose IsScored is null count as neither scored nor unscored, so [true, null] and
        /// [false, null] both give null; only a uniformly true or uniformly false list gives a
        /// bool.
        /// </summary>
        private bool? CalculateIsAllScored()
        {
            if (!_sourceItems.Any())
                return false;

            var scoredItemsCount = 0;
            var notScoredItemsCount = 0;
            foreach (var item in _sourceItems)
            {
                switch (item.IsScored)
                {
                    case true:
                        scoredItemsCount++;
                        break;
                    case false:
                        notScoredItemsCount++;
                        break;
                }
            }

            if (notScoredItemsCount == _sourceItems.Length)
                return false;
            if (scoredItemsCount == _sourceItems.Length)
                return true;

            return null;
        }

        public IRelayCommand SwitchIsAllScoredCommand { get; }

        bool _ignoreItemIsScoredChanged;
        private void SwitchIsAllScored()
        {
            var newValue = !(IsAllScored ?? true);
            // UpdateIsScored skips rows that cannot be scored, so the summary is recomputed
            // afterwards rather than set to newValue.
            UpdateIsScored(_sourceItems, newValue);
        }

        private bool _isLoaderVisible;
        public bool IsLoaderVisible
        {
            get => _isLoaderVisible;
            private set => SetProperty(ref _isLoaderVisible, value);
        }

        private bool _isItemsGridEnabled = true;
        public bool IsItemsGridEnabled
        {
            get => _isItemsGridEnabled;
            private set => SetProperty(ref _isItemsGridEnabled, value);
        }

        private bool _isNoItemsMessageVisible = true;
        public bool IsNoItemsMessageVisible
        {
            get => _isNoItemsMessageVisible;
            private set => SetProperty(ref _isNoItemsMessageVisible, value);
        }

        private bool _isItemsLoadingErrorVisible;
        public bool IsItemsLoadingErrorVisible
        {
            get => _isItemsLoadingErrorVisible;
            private set => SetProperty(ref _isItemsLoadingErrorVisible, value);
        }

        public async Task InitializeAsync(ItemList itemList, CancellationToken cancellationToken)
        {
            OnStartLoading();

            // Subject and Reference are set before the fetch, so ReloadAsync can still search by
            // Reference after this load fails.
            Subject = itemList.ParentSubjectName;
            Reference = itemList.Reference;
            try
            {
                _sourceItems = (await _viewService.GetItemsAsync(itemList, cancellationToken)).Select(ToItemVM).ToArray();

                // Only top-level rows go into the visible list; the children of a set appear when
                // that set expands.
                _visibleItems.Reset(_sourceItems);
                HighlightedItems.Clear();
                Counter = new ItemsCounterModel(_sourceItems);

                IsAllSelected = CalculateIsAllSelected();
                IsAllScored = CalculateIsAllScored();

                // This must follow the Reset, because it uses Items to decide whether the
                // empty-list message shows.
                OnLoadedSuccessfully();
            }
            catch (OperationCanceledException)
            {
            }
            catch
            {
                // Any other failure, whether from the fetch or from building the rows, shows the
                // error state.
                OnLoadingFailed();
            }
        }

        private ItemRowModel ToItemVM(Item item)
        {
            ItemRowModel itemVM;
            if (item is ItemSet itemSet)
            {
                // Only sets get the IsExpanded handler; every row gets the selection and scoring
                // handlers and receives this view model as its bulk-update target.
                itemVM = new ItemSetRowModel(itemSet, this);
                itemVM.PropertyChanged += OnItemSetIsExpandedChanged;
            }
            else
                itemVM = new ItemRowModel(item, this);
            itemVM.PropertyChanged += OnItemIsSelectedChanged;
            itemVM.PropertyChanged += OnItemIsScoredChanged;
            return itemVM;
        }

        /// <summary>
        /// Replaces each set with its children, one level deep, and passes other rows through; for
        /// example [A, S{B, C}] yields A, B, C.
        /// </summary>
        private static IEnumerable<ItemRowModel> FlattenItemSets(IEnumerable<ItemRowModel> items)
        {
            foreach (var item in items)
            {
                if (item is ItemSetRowModel itemSet)
                {
                    foreach (var itemSetItem in itemSet.Items)
                        yield return itemSetItem;
                }
                else
                    yield return item;
            }
        }

        public IAsyncRelayCommand ReloadCommand { get; }

        private bool _isLoading;
        private bool CanReload() => !_isLoading;

        private async Task ReloadAsync(CancellationToken cancellationToken)
        {
            OnStartLoading();

            ItemList itemList;
            try
            {
                // Looks the list up again by the stored Reference, then rebuilds the rows from
                // that result through InitializeAsync.
                itemList = await _listSearchService.SearchAsync(Reference, cancellationToken);
            }
            catch (OperationCanceledException)
            {
                return;
            }
            catch
            {
                OnLoadingFailed();
                return;
            }

            await InitializeAsync(itemList, cancellationToken);
        }

        public IRelayCommand PublishCommand { get; }

        private bool CanPublish()
        {
            // Publishing needs at least one selected top-level row, no load in progress and no
            // load error.
            return _sourceItems.Any(x => x.IsSelected) 
                   && !_isLoading
                   && !_isItemsLoadingErrorVisible;
        }

        private void Publish()
        {
            var selectedItems = _sourceItems.Where(x => x.IsSelected).ToArray();
            // A selected set becomes one publishing entry under its own Id, not one entry per
            // child.
            var publishingItems = selectedItems.Select(
                                               item => new PublishingItem(item.Id,
                                                                          item.SubjectReference))
                                               .ToArray();
            var anyFlatItem = FlattenItemSets(selectedItems);
            // Scored ids come from the flattened list, so a set's own IsScored is ignored and its
            // children count one by one; for example, scored A plus set S{B scored, C not} gives
            // [A, B].
            var scoredItemIds = anyFlatItem.Where(x => x.IsScored == true).Select(x => x.Id).ToArray();

            // The references tell the publishers each item's type, so items that a format can't
            // take are reported instead of fetched.
            var itemReferences = selectedItems.Select(x => new ItemReference(x.Id, x.SurpassId, x.Type)).ToArray();

            _router.ShowPublishItemsWizard(publishingItems, scoredItemIds, itemReferences);
        }

        public void Dispose()
        {
            // Cancel signals the token passed to a running ReloadAsync, which stops the fetch when
            // the view model is disposed.
            ReloadCommand.Cancel();
            GC.SuppressFinalize(this);
        }


        private void OnStartLoading()
        {
            // The flag must be set before the notifications, because CanReload and CanPublish read
            // it when the commands re-query.
            _isLoading = true;

            ReloadCommand.NotifyCanExecuteChanged();
            PublishCommand.NotifyCanExecuteChanged();

            IsLoaderVisible = true;
            IsItemsGridEnabled = false;
            IsNoItemsMessageVisible = false;
            IsItemsLoadingErrorVisible = false;
        }

        private void OnLoadingFailed()
        {
            _isLoading = false;

            IsLoaderVisible = false;
            IsItemsGridEnabled = false;
            IsNoItemsMessageVisible = false;
            IsItemsLoadingErrorVisible = true;

            ReloadCommand.NotifyCanExecuteChanged();
            PublishCommand.NotifyCanExecuteChanged();
        }

        private void OnLoadedSuccessfully()
        {
            _isLoading = false;

            IsLoaderVisible = false;
            IsItemsGridEnabled = true;
            IsNoItemsMessageVisible = !Items.Any();

            ReloadCommand.NotifyCanExecuteChanged();
            PublishCommand.NotifyCanExecuteChanged();
        }

        private void OnItemSetIsExpandedChanged(object? sender, PropertyChangedEventArgs e)
        {
            // The handler is attached only to set rows, so the cast holds; empty sets are skipped
            // because there is nothing to insert or remove.
            var itemSet = (ItemSetRowModel)sender!;
            if (e.PropertyName != nameof(itemSet.IsExpanded) 
                || !itemSet.Items.Any())
                return;

            // A set's children sit directly after it in _visibleItems. For example, with [A, S, D]
            // and S holding two children, expanding gives [A, S, c1, c2, D], and collapsing
            // removes the two entries at indices 2 and 3.
            var itemSetIndex = Items.IndexOf(itemSet);
            if (itemSet.IsExpanded)
                _visibleItems.InsertRange(itemSetIndex + 1, itemSet.Items);
            else
                _visibleItems.RemoveRange(itemSetIndex + 1, itemSet.Items.Count());
        }

        private void OnItemIsSelectedChanged(object? sender, PropertyChangedEventArgs e)
        {
            // During a bulk update the flag suppresses this per-row recalculation, and
            // UpdateIsSelected recomputes once at the end.
            if (_ignoreItemIsSelectedChanged || e.PropertyName != nameof(ItemRowModel.IsSelected))
                return;

            IsAllSelected = CalculateIsAllSelected();
            PublishCommand.NotifyCanExecuteChanged();
        }

        private void OnItemIsScoredChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (_ignoreItemIsScoredChanged || e.PropertyName != nameof(ItemRowModel.IsScored))
                return;
            
            IsAllScored = CalculateIsAllScored();
        }

        private void UpdateIsSelected(IEnumerable<ItemRowModel> items, bool value)
        {
            // The flag brackets the loop so that each row's change event does not recompute the
            // summary; the summary is computed once afterwards.
            _ignoreItemIsSelectedChanged = true;
            foreach(var item in items.Cast<IItemUpdate>())
                item.UpdateIsSelected(value);
            _ignoreItemIsSelectedChanged = false;

            IsAllSelected = CalculateIsAllSelected();
            PublishCommand.NotifyCanExecuteChanged();
        }

        private void UpdateIsScored(IEnumerable<ItemRowModel> items, bool value)
        {
            _ignoreItemIsScoredChanged = true;
            foreach (var item in items.Cast<IItemUpdate>())
                item.TryUpdateIsScored(value);
            _ignoreItemIsScoredChanged = false;

            IsAllScored = CalculateIsAllScored();
        }

        /// <summary>
        /// A row calls this after toggling itself, so the new value spreads over all highlighted
        /// rows.
        /// </summary>
        void IHighlightedItemsBulkUpdate.UpdateIsSelected(bool value)
            => UpdateIsSelected(HighlightedItems, value);
        void IHighlightedItemsBulkUpdate.UpdateIsScored(bool value) 
            => UpdateIsScored(HighlightedItems, value);
    }
}
