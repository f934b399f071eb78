/*
 * Drives a search box that loads a list of items. The search command sends the text to the live
 * search service, wraps the result in a new ItemListViewModel and starts initializing it. A
 * suggestions source pages through search suggestions as the user types. Whether the list or the
 * empty message is shown follows whether a list exists.
 */
using Surpass.Wpf;
using Surpass.Wpf.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Surpass.Publisher.App.UI.MainView.PublishItemsTab
{
    public class PublishItemsTabModel : ObservableObject
    {
        private readonly IPublishItemsTabService _viewService;
        private readonly IItemListLiveSearchService _searchService;
        private readonly IViewRouter _router;
        private string _searchText = string.Empty;
        /// <summary>
        /// Token source for initializing the current list; each search cancels and replaces it, so
        /// initialization of an older list is told to stop when a newer search starts.
        /// </summary>
        private CancellationTokenSource? _itemListInitializationCTS;
        private ItemListViewModel? _itemList;
        private bool _isItemListVisible;
        private bool _isEmptyMessageVisible = true;


        public PublishItemsTabModel(IPublishItemsTabService viewService,
            IItemListLiveSearchService searchService, IViewRouter router)
        {
            _viewService = viewService;
            _searchService = searchService;
            _router = router;

            SearchCommand = new AsyncRelayCommand(SearchAsync, CanSearch);

            SearchSuggestions = new TextSuggestionsSource(LoadSearchSuggestions);
        }


        #region Search Entry

        public string SearchText
        {
            get => _searchText;
            set
            {
                SetProperty(ref _searchText, value);
                SearchCommand.NotifyCanExecuteChanged();
            }
        }


        public ItemListViewModel? ItemList
        {
            get => _itemList;
            private set
            {
                SetProperty(ref _itemList, value);
                // These two flags are set only here and always to opposite values, so exactly one
                // of the list and the empty message is shown.
                IsItemListVisible = value is not null;
                IsEmptyMessageVisible = value is null;
            }
        }
        public bool IsItemListVisible
        {
            get => _isItemListVisible;
            private set => SetProperty(ref _isItemListVisible, value);
        }
        public bool IsEmptyMessageVisible
        {
            get => _isEmptyMessageVisible;
            private set => SetProperty(ref _isEmptyMessageVisible, value);
        }


        public IAsyncRelayCommand SearchCommand { get; }
        private bool CanSearch()
        {
            return !string.IsNullOrWhiteSpace(SearchText);
        }
        private async Task SearchAsync(CancellationToken cancellationToken)
        {
            _itemListInitializationCTS?.Cancel();
            _itemListInitializationCTS?.Dispose();
            _itemListInitializationCTS = new CancellationTokenSource();

            try
            {
                // The search itself uses the command's token, while the list's initialization uses
                // the separate source above.
                var itemList = await _searchService.SearchAsync(SearchText, cancellationToken);
                ItemList = new ItemListViewModel(_viewService, _searchService, _router);
                ItemList.InitializeAsync(itemList, _itemListInitializationCTS.Token);
                // The box is cleared only after a successful search, which also disables the
                // command until new text is typed.
                SearchText = string.Empty;
            }
            catch (OperationCanceledException) { }
            catch (AppException aex)
            {
                _router.ShowErrorDialog(aex.Message);
            }
        }


        public TextSuggestionsSource SearchSuggestions { get; }
        private async Task<Batch<string>> LoadSearchSuggestions(string text, int skip, CancellationToken cancellationToken)
        {
            // Blank text returns an empty batch with a total of 0 without calling the service.
            if (string.IsNullOrWhiteSpace(text))
            {
                return new Batch<string>(Array.Empty<string>(), 0);
            }

            var (suggestions, total) = await _searchService.GetSearchSuggestionsAsync(text, skip, cancellationToken);
            return new Batch<string>(suggestions, total);
        }

        #endregion
    }
}
