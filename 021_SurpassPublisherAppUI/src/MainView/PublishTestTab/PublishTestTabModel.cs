/*
 * View model for publishing an adaptive test built from up to four item lists; only the adaptive
 * pool is required. Each list field has a suggestion source backed by the live search service.
 * PublishCommand runs these steps in order: it rejects repeated list names, loads every named list
 * through the search service, checks the lists have items, and then opens the publish wizard
 * through the router. Dispose cancels a publish still running.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Surpass.Wpf;
using Surpass.Wpf.Controls;

namespace Surpass.Publisher.App.UI.MainView.PublishTestTab
{
    public class PublishTestTabModel : ObservableObject, IDisposable
    {
        private readonly IItemListLiveSearchService _searchService;
        private readonly IViewRouter _router;

        /// <summary>
        /// Null means the section is unused; the setters turn blank text into null.
        /// </summary>
        private string _introContentItemList;
        private string _experimentalContentItemList;
        private string _outroContentItemList;
        /// <summary>
        /// Starts as an empty string and is not normalized; CanPublish treats blank as missing.
        /// </summary>
        private string _adaptivePoolItemList = string.Empty;

        public PublishTestTabModel(IItemListLiveSearchService searchService, IViewRouter router)
        {
            _searchService = searchService;
            _router = router;

            // All four fields share one lookup, so suggestions do not depend on the section.
            IntroContentItemListSuggestions = new TextSuggestionsSource(GetItemListSuggestions);
            ExperimentalContentItemListSuggestions = new TextSuggestionsSource(GetItemListSuggestions);
            AdaptivePoolItemListSuggestions = new TextSuggestionsSource(GetItemListSuggestions);
            OutroContentItemListSuggestions = new TextSuggestionsSource(GetItemListSuggestions);

            // CanPublish is re-evaluated only when AdaptivePoolItemList changes, because only that
            // setter calls NotifyCanExecuteChanged.
            PublishCommand = new AsyncRelayCommand(PublishAsync, CanPublish);
        }

        public string IntroContentItemList
        {
            get => _introContentItemList;
            set
            {
                // Null makes GetAdaptiveTestContentAsync skip this section and keeps it out of the
                // duplicate check.
                if (string.IsNullOrWhiteSpace(value))
                {
                    value = null;
                }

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
                // Keeps the publish button enabled state in step with the one required field.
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
                {
                    value = null;
                }

                SetProperty(ref _outroContentItemList, value);
            }
        }

        public TextSuggestionsSource OutroContentItemListSuggestions { get; }

        private async Task<Batch<string>> GetItemListSuggestions(string text, int skip, CancellationToken cancellationToken)
        {
            // Blank text returns an empty batch without querying the service.
            if (string.IsNullOrWhiteSpace(text))
            {
                return new Batch<string>(Array.Empty<string>(), 0);
            }

            var (suggestions, totalCount) =
                await _searchService.GetSearchSuggestionsAsync(text, skip, cancellationToken);

            return new Batch<string>(suggestions, totalCount);
        }

        public IAsyncRelayCommand PublishCommand { get; }

        private bool CanPublish()
        {
            return !string.IsNullOrWhiteSpace(AdaptivePoolItemList);
        }

        private async Task PublishAsync(CancellationToken ct)
        {
            // Nulls are removed first, so unused sections are not counted as duplicates. Names are
            // compared ignoring case, so "Pool A" and "pool a" clash.
            if (new[] {IntroContentItemList, ExperimentalContentItemList, AdaptivePoolItemList, OutroContentItemList}
                    .Where(x => x != null)
                    .ContainsDuplicates(StringComparison.OrdinalIgnoreCase))
            {
                _router.ShowErrorDialog("The same item list cannot be used more than once.");
                return;
            }

            AdaptiveTestContent content;

            // Any exception while loading, cancellation included, ends in the same error dialog.
            try
            {
                content = await GetAdaptiveTestContentAsync(ct);

                // The pool must have items. An unused section is null, and null == false is false,
                // so it passes this check.
                if (!content.AdaptiveContent.Items.Any() ||
                    content.IntroContent?.Items.Any() == false ||
                    content.ExperimentalContent?.Items.Any() == false ||
                    content.OutroContent?.Items.Any() == false)
                {
                    _router.ShowErrorDialog("Item list(s) are either unavailable or contain no items.");
                    return;
                }
            }
            catch
            {
                _router.ShowErrorDialog("Item list(s) are either unavailable or contain no items.");
                return;
            }

            // The wizard opens only after both checks pass.
            _router.ShowPublishAdaptiveTestWizard(content);
        }

        private async Task<AdaptiveTestContent> GetAdaptiveTestContentAsync(CancellationToken ct)
        {
            // Lists load one after another, and the first failure stops the rest.
            var introContent = IntroContentItemList == null
                ? null
                : await GetItemListContentAsync(IntroContentItemList, ct);

            var experimentalContent = ExperimentalContentItemList == null
                ? null
                : await GetItemListContentAsync(ExperimentalContentItemList, ct);

            var adaptivePool = await GetItemListContentAsync(AdaptivePoolItemList, ct);

            var outroContent = OutroContentItemList == null
                ? null
                : await GetItemListContentAsync(OutroContentItemList, ct);

            return new AdaptiveTestContent(
                introContent,
                experimentalContent,
                adaptivePool,
                outroContent);
        }

        private async Task<ItemListContent> GetItemListContentAsync(string itemListRef, CancellationToken ct)
        {
            // Only the Id and SubjectReference of each found item are kept for publishing.
            var items = (await _searchService.SearchAsync(itemListRef, ct))
                .Items
                .Select(x => new PublishingItem(x.Id, x.SubjectReference))
                .ToArray();

            return new ItemListContent(
                itemListRef,
                items);
        }

        public void Dispose()
        {
            // Signals the token passed to a running PublishAsync.
            PublishCommand.Cancel();

            GC.SuppressFinalize(this);
        }
    }
}
