/*
 * Drives the item search tab. SearchCommand, enabled only for non-blank text, fetches an item list
 * through the live search service and wraps it in a new ItemListViewModel. It then starts that
 * list's initialization under a fresh cancellation source, so each new search cancels the previous
 * list's loading. The ItemList setter keeps the list and the empty-state message mutually
 * exclusive. LoadSearchSuggestions feeds the suggestion box with paged results from the same
 * service.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Surpass.Common.Wpf;
using Surpass.Common.Wpf.Controls;
using Surpass.Publisher.UI.Components;
using Surpass.Publisher.UI.Views._PublishItemsInternals;

namespace Surpass.Publisher.UI.Views;

public class PublishItemsViewModel : ObservableObject
{
    private readonly IPublishItemsViewService _viewService;
    private readonly IItemListLiveSearchService _searchService;
    private readonly IViewRouter _router;

    private CancellationTokenSource _itemListInitializationCTS;
    private ItemListViewModel _itemList;
    private bool _isItemListVisible;
    private string _searchText = string.Empty;
    private bool _isEmptyMessageVisible = true;

    public PublishItemsViewModel(
        IPublishItemsViewService viewService,
        IItemListLiveSearchService searchService,
        IViewRouter router)
    {
        _viewService = viewService;
        _searchService = searchService;
        _router = router;

        SearchCommand = new AsyncRelayCommand(SearchAsync, CanSearch);

        SearchSuggestions = new TextSuggestionsSource(LoadSearchSuggestions);
    }

    public string SearchText
    {
        get => _searchText;
        set
        {
            SetProperty(ref _searchText, value);
            // Re-evaluates CanSearch so that the command's enabled state follows whether the text
            // is blank.
            SearchCommand.NotifyCanExecuteChanged();
        }
    }

    public ItemListViewModel ItemList
    {
        get => _itemList;
        private set
        {
            SetProperty(ref _itemList, value);

            // Before any search succeeds the list is null, which matches the initial true value of
            // _isEmptyMessageVisible.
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
        // The previous list's initialization is cancelled before a new source is created, so an
        // older list cannot keep loading after it has been replaced.
        _itemListInitializationCTS?.Cancel();
        _itemListInitializationCTS?.Dispose();
        _itemListInitializationCTS = new CancellationTokenSource();
        try
        {
            var itemList = await _searchService.SearchAsync(SearchText, cancellationToken);

            ItemList = new ItemListViewModel(_viewService, _searchService, _router);
            // This call is not awaited: the method returns while the list fills in, under the
            // token that the next search will cancel.
            ItemList.InitializeAsync(itemList, _itemListInitializationCTS.Token);
            // Clearing the text also disables the command, because CanSearch then returns false.
            SearchText = string.Empty;
        }
        catch (OperationCanceledException)
        {
        }
        catch (AppException ex)
        {
            _router.ShowErrorDialog(ex.Message);
        }
    }

    public TextSuggestionsSource SearchSuggestions { get; }

    private async Task<Batch<string>> LoadSearchSuggestions(
        string text,
        int skip,
        CancellationToken cancellationToken)
    {
        // Blank input returns an empty batch with total 0 without calling the service; otherwise
        // skip is passed through so further pages can be requested.
        if (string.IsNullOrWhiteSpace(text))
            return new Batch<string>(Array.Empty<string>(), 0);

        var (suggestions, total) = await _searchService.GetSearchSuggestionsAsync(text, skip, cancellationToken);
        return new Batch<string>(suggestions, total);
    }
}
