/*
 * Backs the publish items tab. A search command, enabled only for non-blank search text, fetches
 * items through the live search service and replaces the item list with a new ItemListViewModel. A
 * suggestions source pages search suggestions as the user types. Each search cancels the
 * initialization of the previous list through a shared CancellationTokenSource. The list and the
 * empty message are shown alternately, depending on whether a list exists.
 */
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

	private CancellationTokenSource? _itemListInitializationCTS;
	private ItemListViewModel? _itemList;
	private bool _isItemListVisible;
	private string _searchText = string.Empty;
	private bool _isEmptyMessageVisible = true;

	public PublishItemsViewModel(IPublishItemsViewService viewService, IItemListLiveSearchService searchService, IViewRouter router)
	{
		_viewService = viewService;
		_searchService = searchService;
		_router = router;

		SearchCommand = new AsyncRelayCommand(SearchAsync, CanSearch);
		SearchSuggestions = new(LoadSearchSuggestions);
	}

	public string SearchText
	{
		get => _searchText;
		set
		{
			SetProperty(ref _searchText, value);
			// Re-evaluates CanSearch so the search button follows the text; for example, it turns
			// off when the text is cleared after a search.
			SearchCommand.NotifyCanExecuteChanged();
		}
	}

	public ItemListViewModel? ItemList
	{
		get => _itemList;
		private set
		{
			SetProperty(ref _itemList, value);
			// The two flags are always opposite: a null list hides the list and shows the empty
			// message.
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
		// Cancels the still-running initialization of the previous list before a new list replaces
		// it.
		_itemListInitializationCTS?.Cancel();
		_itemListInitializationCTS?.Dispose();
		_itemListInitializationCTS = new();

		try
		{
			var itemList = await _searchService.SearchAsync(SearchText, cancellationToken);
			ItemList = new ItemListViewModel(_viewService, _searchService, _router);
			// This is not awaited, so the search finishes once initialization has started, and a
			// later search cancels it through the token.
			ItemList.InitializeAsync(itemList, _itemListInitializationCTS.Token);
			SearchText = string.Empty;
		}
		catch (OperationCanceledException)
		{
			// Do nothing
		}
		catch (AppException ex)
		{
			_router.ShowErrorDialog(ex.Message);
		}
	}

	public TextSuggestionsSource SearchSuggestions { get; }

	private async Task<Common.Wpf.Batch<string>> LoadSearchSuggestions(string? text, int skip, CancellationToken cancellationToken)
	{
		if (string.IsNullOrWhiteSpace(text))
			return new(Enumerable.Empty<string>(), 0);

		var (items, totalCount) = await _searchService.GetSearchSuggestionsAsync(text, skip, cancellationToken);
		return new Common.Wpf.Batch<string>(items, totalCount);
	}
}
