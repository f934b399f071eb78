/*
 * Base for every publishing format. PublishAsync stores the settings and a fresh reporter,
 * validates the settings, then runs fetch, export and save in that fixed order, with reporter
 * phase calls around each step. Subclasses supply the fetch, export, single-item lookup and
 * placeholder creation. They read the shared Settings and Reporter, which are only set once
 * PublishAsync begins. Cancellation marks progress as stopped and any other exception marks it as
 * failed; both are rethrown.
 */
using Microsoft.Extensions.Logging;
using Surpass.Export;
using Surpass.Export.Packaging;

namespace Surpass.Publisher.Features.Publish._Internals;

public abstract class Publisher<TSettings, TItem> : IPublisher<TSettings> where TSettings : PublishSettings
{
    private readonly IFilePackageArchiver _archiver;

    protected Publisher(IFilePackageArchiver archiver, ILogger logger)
    {
        _archiver = archiver;
        Logger = logger;
    }

    protected ILogger Logger { get; }
    protected TSettings Settings { get; private set; } = null!;

    protected PublishProgressReporter Reporter { get; private set; } = null!;

    public async Task<ExportResult> PublishAsync(TSettings settings, IProgress<PublishProgress> progress, CancellationToken ct)
    {
        // Settings and Reporter are per-call instance state, so concurrent PublishAsync calls on
        // one instance would overwrite each other's values.
        Settings = settings;
        Reporter = new PublishProgressReporter(progress);

        Logger.StartingToPublish(settings.Format);

        // Invalid settings throw here, before any progress is reported and outside the stopped and
        // failed handling below.
        Settings.Validate();

        Reporter.StartPublishing();
        try
        {
            Reporter.StartFetching();
            await FetchItemsAsync(ct).ConfigureAwait(false);
            Reporter.CompleteFetching();

            Reporter.StartExporting();
            var exportResult = await ExportItemsAsync(ct).ConfigureAwait(false);
            Reporter.CompleteExporting();

            Reporter.StartPackaging();
            await SaveAsync(exportResult.Package, ct).ConfigureAwait(false);
            Reporter.CompletePackaging();

            Reporter.CompletePublishing();

            Logger.Published(exportResult.Report);

            return exportResult;
        }
        catch (OperationCanceledException)
        {
            // This catch comes before the general one, so cancellation reports stopped rather than
            // failed.
            Reporter.StopPublishing();
            throw;
        }
        catch (Exception)
        {
            Reporter.FailedPublishing();
            throw;
        }
    }

    protected async Task<IEnumerable<TItem>> FetchItemsAsync(IEnumerable<long> itemIds, IEnumerable<ItemReference> notSupportedItems, CancellationToken ct)
    {
        // ToDictionary throws if two not-supported references share an Id.
        var notSupportedItemsIds = notSupportedItems.ToDictionary(x => x.Id);

        Logger.StartingToFetchItems(itemIds, notSupportedItemsIds.Keys);

        ct.ThrowIfCancellationRequested();

        // Count() enumerates itemIds an extra time just to size the list. Items keep itemIds
        // order, and a duplicate Id is fetched and added again.
        var items = new List<TItem>(itemIds.Count());
        foreach (var itemId in itemIds)
        {
            // The counter advances before each item, so it shows the item currently being fetched.
            Reporter.StartFetchingNextItem();

            // An Id found among the not-supported references becomes a placeholder with no API
            // call. Every other Id is awaited one at a time, in sequence.
            TItem item = notSupportedItemsIds.TryGetValue(itemId, out var notSupportedItem)
                ? CreateNotSupportedItem(notSupportedItem)
                : await GetItemAsync(itemId, ct).ConfigureAwait(false)
                ;
            items.Add(item);
        }

        Logger.ItemsFetched(items.Count);

        return items;
    }

    private async Task SaveAsync(FilePackage package, CancellationToken ct)
    {
        Logger.StartingToSaveExportPackage(Settings.PackageFilePath);

        ct.ThrowIfCancellationRequested();

        // Reporter is passed as the archiver's IProgress, so packaging percentages arrive in the
        // same snapshots.
        await _archiver.SaveToFileAsync(package, Settings.PackageFilePath, Reporter, ct).ConfigureAwait(false);

        Logger.ExportPackageSaved();
    }
    protected abstract Task<ExportResult> ExportItemsAsync(CancellationToken ct);
    protected abstract Task FetchItemsAsync(CancellationToken ct);
    protected abstract Task<TItem> GetItemAsync(long id, CancellationToken ct);
    protected abstract TItem CreateNotSupportedItem(ItemReference item);

    /// <summary>
    /// Settings of another type make this cast throw InvalidCastException synchronously, before the
    /// async method starts.
    /// </summary>
    Task<ExportResult> IPublisher.PublishAsync(PublishSettings settings, IProgress<PublishProgress> progress, CancellationToken ct)
        => PublishAsync((TSettings)settings, progress, ct);
}
