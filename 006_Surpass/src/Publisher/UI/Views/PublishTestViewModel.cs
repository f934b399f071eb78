/*
 * Collects up to four item list references for an adaptive test, each with live search
 * suggestions, and starts publishing from them. Only the adaptive pool is required, and its value
 * gates the publish command. Publishing first rejects any list named twice. It then loads each
 * chosen list's items through the search service and checks that none of the loaded lists is
 * empty. Only then does it hands the assembled content to the router's publish wizard. Disposing
 * cancels a publish that is still running.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Surpass.Common.Wpf;
using Surpass.Common.Wpf.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Surpass.Publisher.UI.Components;

namespace Surpass.Publisher.UI.Views;

public class PublishTestViewModel : ObservableObject, IDisposable
{
	private readonly IItemListLiveSearchService _searchService;
	private readonly IViewRouter _router;
	/// <summary>
	/// The adaptive pool is never null, unlike the optional lists; it starts empty, which keeps the
	/// publish command disabled.
	/// </summary>
	private string _adaptivePoolItemList = string.Empty;
	private string? _introContentItemList;
	private string? _experimentalContentItemList;
	private string? _outroContentItemList;

	public PublishTestViewModel(IItemListLiveSearchService searchService, IViewRouter router)
	{
		_searchService = searchService;
		_router = router;
		IntroContentItemListSuggestions = new(GetItemListSuggestions);
		ExperimentalContentItemListSuggestions = new(GetItemListSuggestions);
		AdaptivePoolItemListSuggestions = new(GetItemListSuggestions);
		OutroContentItemListSuggestions = new(GetItemListSuggestions);
		PublishCommand = new AsyncRelayCommand(PublishAsync, CanPublish);
	}

	public string? IntroContentItemList
	{
		get => _introContentItemList; 
		set
		{
			// Blank input becomes null, so an optional list that was typed and then cleared counts
			// as not chosen in the duplicate check and when content is loaded.
			if (string.IsNullOrWhiteSpace(value))
			{
				value = null;
			}
			SetProperty(ref _introContentItemList, value);
		}
	}

	public TextSuggestionsSource IntroContentItemListSuggestions { get; }
	
	public string? ExperimentalContentItemList
	{
		get => _experimentalContentItemList;
		set
		{
			if (string.IsNullOrWhiteSpace(value))
			{
				value = null;
			}
			SetProperty(ref _experimentalContentItemList, value);
		}
	}

	public TextSuggestionsSource ExperimentalContentItemListSuggestions { get; }

	public string AdaptivePoolItemList
	{
		get => _adaptivePoolItemList; 
		set
		{
			SetProperty(ref _adaptivePoolItemList, value);
			// The adaptive pool is the only input that CanPublish reads, so only this setter
			// re-evaluates the command.
			PublishCommand.NotifyCanExecuteChanged();
		}
	}
	public TextSuggestionsSource AdaptivePoolItemListSuggestions { get; }

	public string? OutroContentItemList
	{
		get => _outroContentItemList;
		set
		{
			if (string.IsNullOrWhiteSpace(value))
			{
				value = null;
			}
			SetProperty(ref _outroContentItemList, value);
		}
	}
	public TextSuggestionsSource OutroContentItemListSuggestions { get; }

	private async Task<Surpass.Common.Wpf.Batch<string>> GetItemListSuggestions(string text,
		int skip,
		CancellationToken cancellationToken)
	{
		// Blank search text returns an empty batch with a total of 0 and never queries the search
		// service.
		if (string.IsNullOrWhiteSpace(text))
		{
			return new(Array.Empty<string>(), 0);
		}
		var (values, totalCount) = await _searchService.GetSearchSuggestionsAsync(text, skip, cancellationToken);
		return new(values, totalCount);
	}

	public IAsyncRelayCommand PublishCommand { get; }

	private bool CanPublish()
	{
		return !string.IsNullOrWhiteSpace(AdaptivePoolItemList);
	}

	private async Task PublishAsync(CancellationToken ct)
	{
		var itemLists = new[] { IntroContentItemList, ExperimentalContentItemList, AdaptivePoolItemList, OutroContentItemList };
		// Unchosen optional lists are dropped before comparing, and case is ignored, so "PoolA"
		// used as both intro and adaptive pool (as "poola") is rejected.
		if (itemLists.Where(x => x is not null).ContainsDuplicates(StringComparison.OrdinalIgnoreCase))
		{
			_router.ShowErrorDialog("The same item list cannot be used more than once.");
			return;
		}

		AdaptiveTestContent? content;
		try
		{
			content = await GetAdaptiveTestContentAsync(ct);
			// The adaptive pool must return items, and each optional list that was chosen must
			// too; lists that were not chosen are null and skip the check.
			if (content.AdaptiveContent.Items.Any() is false ||
			    (content.IntroContent is not null && content.IntroContent.Items.Any() is false) ||
			    (content.ExperimentalContent is not null && content.ExperimentalContent.Items.Any() is false) ||
			    (content.OutroContent is not null && content.OutroContent.Items.Any() is false))
			{
				_router.ShowErrorDialog("Item list(s) are either unavailable or contain no items.");
				return;
			}
		}
		catch
		{
			// Any exception while loading, including cancellation of the command, ends in this
			// same message instead of propagating.
			_router.ShowErrorDialog("Item list(s) are either unavailable or contain no items.");
			return;
		}

		_router.ShowPublishAdaptiveTestWizard(content);
	}

	/// <summary>
	/// Lists are fetched one at a time in the order intro, experimental, adaptive pool, outro. The
	/// first failing fetch stops the rest.
	/// </summary>
	private async Task<AdaptiveTestContent> GetAdaptiveTestContentAsync(CancellationToken ct)
	{
		// Unchosen optional lists stay null in the result.
		ItemListContent? introContent = null,
			adaptiveContent = null,
			experimentalContent = null,
			outroContent = null;
		if (IntroContentItemList is not null)
		{
			introContent = await GetItemListContentAsync(IntroContentItemList, ct);
		}

		if (ExperimentalContentItemList is not null)
		{
			experimentalContent = await GetItemListContentAsync(ExperimentalContentItemList, ct);
		}

		adaptiveContent = await GetItemListContentAsync(AdaptivePoolItemList, ct);
		if (OutroContentItemList is not null)
		{
			outroContent = await GetItemListContentAsync(OutroContentItemList, ct);
		}

		// Constructor arguments are in the order intro, experimental, adaptive, outro. This
		// differs from the order in which the fields are declared.
		return new(introContent, experimentalContent, adaptiveContent, outroContent);
	}

	private async Task<ItemListContent> GetItemListContentAsync(string itemListRef, CancellationToken ct)
	{
		// Each search result is reduced to its id and subject reference. The array keeps the order
		// in which the search returned the items.
		var items = (await _searchService.SearchAsync(itemListRef, ct)).Items
			.Select(x => new PublishingItem(x.Id, x.SubjectReference))
			.ToArray();
		return new(itemListRef, items);
	}

	public void Dispose()
	{
		// Cancels the token passed to a publish that is still running.
		PublishCommand.Cancel();
		GC.SuppressFinalize(this);
	}
}
