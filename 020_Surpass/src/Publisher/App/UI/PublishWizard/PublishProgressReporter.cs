/*
 * Keeps the current publish-progress snapshot and sends a new copy to the UI progress sink on
 * every state change. Each method builds the next snapshot from the last with a with-expression,
 * so any flag not named keeps its value. The Publisher calls these methods in the order start,
 * fetch, export, package and complete, or calls stop or fail on errors. The class also serves as
 * the archiver's packaging progress sink and turns each percent into a packaging snapshot.
 */
using Surpass.ItemPorting.Packaging;

using System;

namespace Surpass.Publisher.App.UI.PublishWizard
{
    public class PublishProgressReporter : IProgress<PackagingProgressReport>
    {
        private readonly IProgress<PublishProgress> _progress;

        private PublishProgress _report;

        public PublishProgressReporter(IProgress<PublishProgress> progress)
        {
            _progress = progress;
            _report = new();
        }

        /// <summary>
        /// The setter is the only place that both stores and reports a snapshot, so every
        /// assignment is published, while reads never report.
        /// </summary>
        private PublishProgress Report
        {
            get => _report;
            set => _progress.Report(_report = value);
        }

        /// <summary>
        /// Begins from a fresh snapshot, which clears any completed, stopped or failed flags left
        /// over from an earlier run.
        /// </summary>
        public void StartPublishing()
            => Report = new PublishProgress { IsPublishing = true };

        public void StartFetching()
            => Report = Report with { IsPublishing = true, IsFetching = true, FetchingItemNumber = 0, IsFetchingCompleted = false };

        /// <summary>
        /// Each call adds one to the current counter, so three calls after StartFetching give
        /// FetchingItemNumber 3.
        /// </summary>
        public void StartFetchingNextItem()
            => Report = Report with { IsPublishing = true, IsFetching = true, FetchingItemNumber = Report.FetchingItemNumber + 1, IsFetchingCompleted = false };

        public void CompleteFetching()
            => Report = Report with { IsFetching = false, IsFetchingCompleted = true };

        public void StartExporting()
            => Report = Report with { IsPublishing = true, IsExporting = true, IsExportingCompleted = false };

        public void CompleteExporting()
            => Report = Report with { IsExporting = false, IsExportingCompleted = true };

        public void StartPackaging()
            => Report = Report with { IsPublishing = true, IsPackaging = true, PackagingPercent = 0, IsPackagingCompleted = false };

        public void SetPackagingPercent(int percent)
            => Report = Report with { IsPublishing = true, IsPackaging = true, PackagingPercent = percent, IsPackagingCompleted = false };

        public void CompletePackaging()
            => Report = Report with { IsPackaging = false, PackagingPercent = 100, IsPackagingCompleted = true };

        public void CompletePublishing()
            => Report = Report with { IsPublishing = false, IsPublishingCompleted = true };

        /// <summary>
        /// The completed flags are left as they were, so the UI can still show which stages
        /// finished before cancellation.
        /// </summary>
        public void StopPublishing()
            => Report = Report with { IsStopped = true, IsPublishing = false, IsFetching = false, IsExporting = false, IsPackaging = false };

        public void FailedPublishing()
            => Report = Report with { IsFailed = true, IsPublishing = false, IsFetching = false, IsExporting = false, IsPackaging = false };

        /// <summary>
        /// Every percent reported by the archiver becomes a packaging snapshot, which keeps
        /// IsPublishing true until CompletePublishing is called.
        /// </summary>
        void IProgress<PackagingProgressReport>.Report(PackagingProgressReport report)
            => SetPackagingPercent(report.PercentCompleted);
    }
}
