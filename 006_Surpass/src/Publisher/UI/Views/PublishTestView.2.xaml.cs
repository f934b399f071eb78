/*
 * Collects four item-list references for an adaptive test: optional intro, experimental and outro
 * lists plus a required adaptive pool, each with its own suggestion source backed by the live
 * search service. PublishCommand is enabled only when the pool reference is non-blank. It rejects
 * repeated references, resolves each given list through the search service in a fixed order and
 * checks that every resolved list has items. It then opens the publishing wizard through the
 * router with the assembled content. Dispose cancels a publish that is still running.
 */
using System.Windows;
using System.Windows.Controls;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Surpass.Common.Wpf;
using Surpass.Common.Wpf.Controls;
using Surpass.Publisher.UI.Components;

namespace Surpass.Publisher.UI.Views;

public class PublishTestViewModel : ObservableObject, IDisposable
{
    private readonly IItemListLiveSearchService _searchService;
    private readonly IViewRouter _router;

    private string _introContentItemList;
    private string _experimentalContentItemList;
    private string _outroContentItemList;
    /// <summary>
    /// Unlike the three optional lists, the pool starts as an empty string and is never normalized
    /// to null, because CanPublish decides on blankness instead.
    /// </summary>
    private string _adaptivePoolItemList = string.Empty;

    public PublishTestViewModel(
        IItemListLiveSearchService searchService,
        IViewRouter router)
    {
        _searchService = searchService;
        _router = router;

        IntroContentItemListSuggestions = new TextSuggestionsSource(GetItemListSuggestions);
        ExperimentalContentItemListSuggestions = new TextSuggestionsSource(GetItemListSuggestions);
        AdaptivePoolItemListSuggestions = new TextSuggestionsSource(GetItemListSuggestions);
        OutroContentItemListSuggestions = new TextSuggestionsSource(GetItemListSuggestions);

        PublishCommand = new AsyncRelayCommand(PublishAsync, CanPublish);
    }

    public string IntroContentItemList
    {
        get => _introContentItemList;
        set
        {
            // Blank input becomes null, which GetAdaptiveTestContentAsync reads as a list that is
            // not used and which the duplicate check skips.
            if (string.IsNullOrWhiteSpace(value))
                value = null;
            SetProperty(ref _introContentItemList, value);
        }
    }

    public TextSuggestionsSource IntroContentItemListSuggestions { get; }

    public string ExperimentalContentItemList
    {
        get => _experimentalContentItemList;
        set
        {
            if (string.IsNullOrWhiteSpace(value))
                value = null;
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
            // The pool is the only field that decides whether publishing is enabled, so only its
            // setter refreshes CanPublish.
            PublishCommand.NotifyCanExecuteChanged();
        }
    }

    public TextSuggestionsSource AdaptivePoolItemListSuggestions { get; }

    public string OutroContentItemList
    {
        get => _outroContentItemList;
        set
        {
            if (string.IsNullOrWhiteSpace(value))
                value = null;
            SetProperty(ref _outroContentItemList, value);
        }
    }

    public TextSuggestionsSource OutroContentItemListSuggestions { get; }

    private async Task<Batch<string>> GetItemListSuggestions(
        string text,
        int skip,
        CancellationToken cancellationToken)
    {
        // Blank text yields an empty batch with total 0 without calling the service; the same
        // method serves all four suggestion sources.
        if (string.IsNullOrWhiteSpace(text))
            return new Batch<string>(Array.Empty<string>(), 0);

        var (suggestions, total) = await _searchService.GetSearchSuggestionsAsync(text, skip, cancellationToken);
        return new Batch<string>(suggestions, total);
    }

    public IAsyncRelayCommand PublishCommand { get; }

    private bool CanPublish()
    {
        return !string.IsNullOrWhiteSpace(AdaptivePoolItemList);
    }

    private async Task PublishAsync(CancellationToken ct)
    {
        var itemListRefs = new[] { IntroContentItemList, ExperimentalContentItemList, AdaptivePoolItemList, OutroContentItemList };
        // Nulls are dropped first so that unused lists are not counted. The comparison ignores
        // case, so "ListA" as the intro and "lista" as the pool are rejected together.
        if (itemListRefs.Where(x => x is not null).ContainsDuplicates(StringComparison.OrdinalIgnoreCase))
        {
            _router.ShowErrorDialog("The same item list cannot be used more than once.");
            return;
        }

        AdaptiveTestContent content;
        try
        {
            content = await GetAdaptiveTestContentAsync(ct);
            // The pool must have items, and each optional list must too when given. A null
            // IntroContent makes the second test null == false, which is false. An intro list with
            // zero items makes it true and shows the error.
            if (!content.AdaptiveContent.Items.Any()
                || content.IntroContent?.Items.Any() == false
                || content.ExperimentalContent?.Items.Any() == false
                || content.OutroContent?.Items.Any() == false)
            {
                _router.ShowErrorDialog("Item list(s) are either unavailable or contain no items.");
                return;
            }
        }
        catch
        {
            // The bare catch also covers cancellation and any search failure, and all of them are
            // reported with the same message.
            _router.ShowErrorDialog("Item list(s) are either unavailable or contain no items.");
            return;
        }

        _router.ShowPublishAdaptiveTestWizard(content);
    }

    private async Task<AdaptiveTestContent> GetAdaptiveTestContentAsync(CancellationToken ct)
    {
        // Lists are fetched one after another in intro, experimental, pool, outro order, each
        // awaited before the next starts.
        var introContent = IntroContentItemList is null ? null : await GetItemListContentAsync(IntroContentItemList, ct);
        var experimentalContent = ExperimentalContentItemList is null ? null : await GetItemListContentAsync(ExperimentalContentItemList, ct);
        var adaptivePool = await GetItemListContentAsync(AdaptivePoolItemList, ct);
        var outroContent = OutroContentItemList is null ? null : await GetItemListContentAsync(OutroContentItemList, ct);

        return new AdaptiveTestContent(introContent, experimentalContent, adaptivePool, outroContent);
    }

    private async Task<ItemListContent> GetItemListContentAsync(string itemListRef, CancellationToken ct)
    {
        var itemList = await _searchService.SearchAsync(itemListRef, ct);

        // Each found item is reduced to its Id and SubjectReference, and the reference the user
        // typed is stored alongside them in ItemListContent.
        var items = itemList.Items
            .Select(x => new PublishingItem(x.Id, x.SubjectReference))
            .ToArray();

        return new ItemListContent(itemListRef, items);
    }

    #region IDisposable Support

    public void Dispose()
    {
        // Requests cancellation of the token handed to PublishAsync, if a publish is in progress.
        PublishCommand.Cancel();

        GC.SuppressFinalize(this);
    }
    #endregion
}
