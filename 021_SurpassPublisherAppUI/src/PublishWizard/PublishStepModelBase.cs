/*
 * Final wizard step that shows a summary of the settings on activation. When publishing, it swaps
 * the summary for a progress panel driven by its ProgressViewModel. PublishAsync hands Settings
 * and Progress to the publish service, then shows the result's report through the router.
 * Subclasses can extend the summary by overriding GenerateSummary.
 */
using Surpass.ItemPorting;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System;

namespace Surpass.Publisher.App.UI.PublishWizard
{
    public abstract class PublishStepModelBase : StepModel
    {
        private readonly IPublishWizardService _publishService;
        protected readonly IViewRouter _router;

        private IEnumerable<Named<string>> _summary = Array.Empty<Named<string>>();
        private bool _isSummaryVisible;
        private bool _isProgressVisible;

        public ProgressViewModel Progress { get; } = new ProgressViewModel();

        protected PublishStepModelBase(IPublishWizardService publishService, IViewRouter router, PublishSettings settings)
            : base(settings, "Publish")
        {
            _router = router;
            _publishService = publishService;
        }

        public IEnumerable<Named<string>> Summary
        {
            get => _summary;
            private set => SetProperty(ref _summary, value);
        }

        public bool IsSummaryVisible
        {
            get => _isSummaryVisible;
            private set => SetProperty(ref _isSummaryVisible, value);
        }

        protected virtual IEnumerable<Named<string>> GenerateSummary()
        {
            // Each entry pairs a value with its label, e.g. the format's description labelled
            // "Publishing Format".
            yield return new Named<string>(Settings.Format.GetDescription(), "Publishing Format");
            yield return new Named<string>(Settings.PackageFilePath, "Save Destination");
        }

        public bool IsProgressVisible
        {
            get => _isProgressVisible;
            private set => SetProperty(ref _isProgressVisible, value);
        }

        public async Task PublishAsync(CancellationToken ct)
        {
            // Blocks stepping on while the run is in progress. The finally block restores it even
            // on failure or cancellation, though the exception still propagates to the caller and
            // the report dialog is then skipped.
            CanStepNext = false;
            IsProgressVisible = true;
            IsSummaryVisible = false;
            Progress.Reset();

            try
            {
                var result = await _publishService.PublishAsync(Settings, Progress, ct);
                _router.ShowExportReportDialog(result.Report);
            }
            finally
            {
                CanStepNext = true;
            }
        }

        public override void Activate()
        {
            // GenerateSummary is an iterator, so entries are read from Settings whenever the view
            // enumerates Summary, not here.
            Summary = GenerateSummary();
            IsSummaryVisible = true;
            IsProgressVisible = false;
        }
    }
}
