using Microsoft.Extensions.Logging;
using Surpass.Export;
using Surpass.Export.Packaging;

namespace Surpass.Publisher.Features.Publish._Internals;

/// <summary>The base publisher class.</summary>
/// <typeparam name="TSettings">The publish settings</typeparam>
/// <typeparam name="TItem">The item type for export</typeparam>
/// <seealso cref="IPublisher{TSettings}" />
public abstract class Publisher<TSettings, TItem> : IPublisher<TSettings>
    where TSettings : PublishSettings
{
    /// <summary>Initializes a new instance of the <see cref="Publisher{TSettings, TItem}"/> class.</summary>
    /// <param name="archiver">The archiver to use for packaging publish exported files.</param>
    /// <param name="logger">The logger used by this publisher instance.</param>
    protected Publisher(IFilePackageArchiver archiver, ILogger logger)
    {
        _archiver = archiver;
        Logger    = logger;
    }

    /// <summary>Gets the logger used by this publisher instance.</summary>
    protected ILogger Logger { get; }

    /// <summary>Gets the publish settings used for this publish.</summary>
    protected TSettings Settings { get; private set; } = default!;

    /// <summary>Gets the progress reporter to use for this publish.</summary>
    protected PublishProgressReporter Reporter { get; private set; } = default!;

    /// <summary>Publishes items.</summary>
    /// <param name="settings">The publish settings.</param>
    /// <param name="progress">The progress object used to report publish progress.</param>
    /// <param name="ct">The cancellation token to cancel the publish operation.</param>
    public async System.Threading.Tasks.Task<ExportResult> PublishAsync(TSettings settings, System.IProgress<PublishProgress>? progress, System.Threading.CancellationToken ct)
    {
        // Settings and Reporter are per-call state. A single instance must not run two publishes
        // at once.
        Settings = settings;
        Reporter = new(progress ?? new System.Progress<PublishProgress>());

        LoggerExtensions.StartingToPublish(Logger, settings.Format);

        // Validation runs before StartPublishing and outside the try, so invalid settings throw
        // without a stop or failure report.
        Settings.Validate();

        Reporter.StartPublishing();
        // The stages always run fetch, export, then package, each bracketed by start and complete
        // reports.
        try
        {
            Reporter.StartFetching();
            await FetchItemsAsync(ct)
               .ConfigureAwait(false);
            Reporter.CompleteFetching();

            Reporter.StartExporting();
            var exportPackage = await ExportItemsAsync(ct)
                                   .ConfigureAwait(false);
            Reporter.CompleteExporting();

            Reporter.StartPackaging();
            await SaveAsync(exportPackage.Package, ct)
               .ConfigureAwait(false);
            Reporter.CompletePackaging();
            // Publishing is reported complete only after the archive is saved.
            Reporter.CompletePublishing();

            LoggerExtensions.Published(Logger, exportPackage.Report);

            return exportPackage;
        }
        catch (System.OperationCanceledException)
        {
            Reporter.StopPublishing();
            throw;
        }
        catch (System.Exception)
        {
            Reporter.FailedPublishing();
            throw;
        }
    }

    /// <summary>Exports the items with the format-specific exporter.</summary>
    /// <param name="ct">The cancellation token to cancel the operation.</param>
    /// <returns>An export report.</returns>
    protected abstract System.Threading.Tasks.Task<Surpass.Export.ExportResult> ExportItemsAsync(System.Threading.CancellationToken ct);

    /// <summary>Fetches items from the Surpass API.</summary>
    /// <param name="ct">The cancellation token to cancel the operation.</param>
    protected abstract System.Threading.Tasks.Task FetchItemsAsync(System.Threading.CancellationToken ct);

    /// <summary>Fetches items from the SurpassApi.</summary>
    /// <param name="itemIds">The item IDs.</param>
    /// <param name="notSupportedItems">The item that are not supported for fetch</param>
    /// <param name="ct">The cancellation token to cancel the operation.</param>
    /// <returns>The fetched items.</returns>
    protected async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<TItem>> FetchItemsAsync(System.Collections.Generic.IEnumerable<long> itemIds, System.Collections.Generic.IEnumerable<ItemReference> notSupportedItems, System.Threading.CancellationToken ct)
    {
        // ToDictionary throws ArgumentException when two unsupported references share an Id.
        var notSupportedItemsIds = notSupportedItems.ToDictionary(x => x.Id);
        LoggerExtensions.StartingToFetchItems(Logger, itemIds, notSupportedItemsIds.Keys);

        ct.ThrowIfCancellationRequested();

        // itemIds is enumerated once here to size the list and again by the loop.
        var items = new System.Collections.Generic.List<TItem>(itemIds.Count());
        foreach (var itemId in itemIds)
        {
            // One progress tick per id, including ids that become placeholders and make no API
            // call.
            Reporter.StartFetchingNextItem();
            // An id found in notSupportedItems is never requested from the API.
            var item = notSupportedItemsIds.TryGetValue(itemId, out var notSupported)
                           ? CreateNotSupportedItem(notSupported)
                           : await GetItemAsync(itemId, ct)
                              .ConfigureAwait(false);
            items.Add(item);
        }

        LoggerExtensions.ItemsFetched(Logger, items.Count);
        return items;
    }

    /// <summary>Gets a item with the specified item ID.</summary>
    /// <param name="id">The item ID.</param>
    /// <param name="ct">The cancellation token to cancel the operation.</param>
    /// <returns>An item.</returns>
    protected abstract System.Threading.Tasks.Task<TItem> GetItemAsync(long id, System.Threading.CancellationToken ct);
    /// <summary>
    /// Builds the placeholder stored in place of an item whose type the exporter does not support.
    /// </summary>
    protected abstract TItem CreateNotSupportedItem(ItemReference item);

    private async System.Threading.Tasks.Task SaveAsync(FilePackage package, System.Threading.CancellationToken ct)
    {
        LoggerExtensions.StartingToSaveExportPackage(Logger, Settings.PackageFilePath);

        ct.ThrowIfCancellationRequested();

        // The reporter is passed to the archiver so save progress falls within the packaging
        // stage.
        await _archiver.SaveToFileAsync(package, Settings.PackageFilePath, Reporter, ct).ConfigureAwait(false);
        LoggerExtensions.ExportPackageSaved(Logger);
    }

    private readonly IFilePackageArchiver _archiver;

    /// <inheritdoc />
    System.Threading.Tasks.Task<ExportResult> IPublisher.PublishAsync(PublishSettings settings, System.IProgress<PublishProgress>? progress, System.Threading.CancellationToken ct) =>
        PublishAsync((TSettings)settings, progress, ct);
}
