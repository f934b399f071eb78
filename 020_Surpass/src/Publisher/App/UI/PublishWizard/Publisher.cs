/*
 * Base class for publish flows, where derived classes supply the fetch and export steps.
 * PublishAsync runs the fixed sequence of fetch, export and save package, and reports each stage
 * through a PublishProgressReporter. Settings and Reporter are stored on the instance for each
 * call, so the abstract steps and the helpers read them rather than taking them as parameters.
 * This means one instance should run one publish at a time. Cancellation marks progress as
 * stopped, other exceptions mark it as failed, and both are rethrown.
 */
using Surpass.ItemPorting;
using Surpass.ItemPorting.Packaging;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using static Surpass.Publisher.App.LoggerExtensions;

namespace Surpass.Publisher.App.UI.PublishWizard
{
    public abstract class Publisher<T> : IPublisher<T>
        where T : PublishSettings
    {
        private readonly ISurpassApiItemProvider _itemProvider;
        private readonly IFilePackageArchiver _archiver;

        protected abstract Task<ExportResult> ExportItemsAsync(CancellationToken ct);
        protected abstract Task FetchItemsAsync(CancellationToken ct);

        protected Publisher(ISurpassApiItemProvider itemProvider, IFilePackageArchiver archiver, ILogger logger)
        {
            _itemProvider = itemProvider;
            _archiver = archiver;
            Logger = logger;
        }

        protected ILogger Logger { get; }
        /// <summary>
        /// Null until PublishAsync assigns it, so derived steps may only read it during a publish.
        /// </summary>
        protected T Settings { get; private set; } = default!;
        protected PublishProgressReporter Reporter { get; private set; } = default!;

        public async Task<ExportResult> PublishAsync(T settings, IProgress<PublishProgress> progress, CancellationToken ct)
        {
            Settings = settings;
            Reporter = new PublishProgressReporter(progress);

            Logger.StartingToPublish(settings.Format);

            // Validation runs before StartPublishing and outside the try block, so invalid
            // settings throw before any progress is reported.
            settings.Validate();

            Reporter.StartPublishing();

            try
            {
                Reporter.StartFetching();

                await FetchItemsAsync(ct)
                    .ConfigureAwait(false);

                Reporter.CompleteFetching();

                Reporter.StartExporting();

                var exportResult = await ExportItemsAsync(ct)
                    .ConfigureAwait(false);

                Reporter.CompleteExporting();

                Reporter.StartPackaging();

                await SaveAsync(exportResult.Package, ct)
                    .ConfigureAwait(false);

                Reporter.CompletePackaging();
                Reporter.CompletePublishing();

                Logger.Published(exportResult.Report);

                return exportResult;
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

        /// <summary>
        /// Helper for derived fetch steps that loads items one at a time, in order, advancing the
        /// fetching counter before each request. For example, ids 5 and 9 give two progress reports
        /// and a list of two items.
        /// </summary>
        protected async Task<IEnumerable<Item>> FetchItemsAsync(IEnumerable<long> itemIds, CancellationToken ct)
        {
            Logger.StartingToFetchItems(itemIds);

            // Cancellation is checked once up front, and after that it depends on the item
            // provider observing ct.
            ct.ThrowIfCancellationRequested();

            var items = new List<Item>(itemIds.Count());

            foreach (var id in itemIds)
            {
                Reporter.StartFetchingNextItem();

                var item = await _itemProvider.GetItemAsync(id, ct).ConfigureAwait(false);

                items.Add(item);
            }

            Logger.ItemsFetched(items.Count);

            return items;
        }

        /// <summary>
        /// Passes the Reporter as the archiver's progress sink, so packaging percentages flow into
        /// PublishProgress.
        /// </summary>
        private async Task SaveAsync(FilePackage package, CancellationToken ct)
        {
            Logger.StartingToSaveExportPackage(Settings.PackageFilePath);

            ct.ThrowIfCancellationRequested();

            await _archiver.SaveToFileAsync(package, Settings.PackageFilePath, Reporter, ct).ConfigureAwait(false);

            Logger.ExportPackageSaved();
        }


        /// <summary>
        /// Non-generic entry point used by PublishWizardService. The cast throws
        /// InvalidCastException if the settings are not a T.
        /// </summary>
        Task<ExportResult> IPublisher.PublishAsync(PublishSettings settings, IProgress<PublishProgress> progress, CancellationToken ct)
            => PublishAsync((T)settings, progress, ct);
    }
}
