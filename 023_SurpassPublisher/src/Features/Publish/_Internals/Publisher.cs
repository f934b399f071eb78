/*
 * Runs one publish as a fixed pipeline: validate the settings, fetch items, export them, then save
 * the package to Settings.PackageFilePath, reporting each stage's start and completion. Subclasses
 * supply the fetch and export steps and read Settings and Reporter, which each PublishAsync call
 * overwrites. Cancellation marks the progress as stopped and any other exception marks it failed,
 * and both are rethrown.
 */
using System.Linq;
using Microsoft.Extensions.Logging;
using Surpass.ItemPorting;
using Surpass.ItemPorting.Packaging;
using Surpass.Publisher.Features.Publish._Internals;

namespace Surpass.Publisher.Features.Publish._Internals;

public abstract class Publisher<T>(
	ISurpassApiItemProvider itemProvider,
	IFilePackageArchiver archiver,
	ILogger logger)
	: IPublisher<T>
	where T : PublishSettings
{
	protected ILogger Logger { get; } = logger;

	protected T Settings { get; private set; } = null!;

	protected PublishProgressReporter Reporter { get; private set; } = null!;

	public async Task<ExportResult> PublishAsync(T settings, IProgress<PublishProgress> progress, CancellationToken ct)
	{
		Settings = settings;
		Reporter = new(progress);
		Logger.StartingToPublish(settings.Format);

		// Validation runs before StartPublishing and outside the try, so a validation error
		// propagates without a failed progress report.
		Settings.Validate();
		Reporter.StartPublishing();

		try
		{
			Reporter.StartFetching();
			await FetchItemsAsync(ct).ConfigureAwait(false);
			Reporter.CompleteFetching();

			Reporter.StartExporting();
			var result = await ExportItemsAsync(ct).ConfigureAwait(false);
			Reporter.CompleteExporting();

			Reporter.StartPackaging();
			await SaveAsync(result.Package, ct).ConfigureAwait(false);
			Reporter.CompletePackaging();

			Reporter.CompletePublishing();

			Logger.Published(result.Report);

			return result;
		}
		catch (OperationCanceledException)
		{
			Reporter.StopPublishing();
			throw;
		}
		catch (Exception)
		{
			Reporter.FailedPublishing();
			throw;
		}
	}

	protected abstract Task<ExportResult> ExportItemsAsync(CancellationToken ct);

	protected abstract Task FetchItemsAsync(CancellationToken ct);

	protected async Task<IEnumerable<Item>> FetchItemsAsync(
		IEnumerable<long> itemIds,
		IEnumerable<ItemReference> notSupportedItems,
		CancellationToken ct)
	{
		// ToDictionary throws if notSupportedItems contains the same id twice.
		var notSupportedItemsIds = notSupportedItems.ToDictionary(x => x.Id);

		Logger.StartingToFetchItems(itemIds, notSupportedItemsIds.Keys);

		ct.ThrowIfCancellationRequested();

		var items = new List<Item>(itemIds.Count());

		foreach (var itemId in itemIds)
		{
			Reporter.StartFetchingNextItem();

			// An id listed as not supported becomes a placeholder carrying only Id and PublishId,
			// and the provider is not called for it. The result keeps the order of itemIds.
			items.Add(
				notSupportedItemsIds.TryGetValue(itemId, out var notSupportedItem)
					? new _NotSupportedItem(notSupportedItem)
					: await itemProvider.GetItemAsync(itemId, ct).ConfigureAwait(false));
		}

		Logger.ItemsFetched(items.Count);

		return items;
	}

	private async Task SaveAsync(FilePackage package, CancellationToken ct)
	{
		Logger.StartingToSaveExportPackage(Settings.PackageFilePath);

		ct.ThrowIfCancellationRequested();
		await archiver.SaveToFileAsync(package, Settings.PackageFilePath, Reporter, ct).ConfigureAwait(false);

		Logger.ExportPackageSaved();
	}

	/// <summary>
	/// The non-generic entry point casts, so settings of any other type throw InvalidCastException.
	/// </summary>
	Task<ExportResult> IPublisher.PublishAsync(PublishSettings settings, IProgress<PublishProgress> progress, CancellationToken ct)
		=> PublishAsync((T)settings, progress, ct);

	private record _NotSupportedItem : Item
	{
		public _NotSupportedItem(ItemReference item)
		{
			Id = item.Id;
			PublishId = item.SurpassId;
		}
	}
}
