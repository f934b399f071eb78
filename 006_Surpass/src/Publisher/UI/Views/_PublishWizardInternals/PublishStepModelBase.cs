/*
 * Final wizard step that shows a summary of the settings when activated. On publish, it swaps the
 * summary for a progress view, runs the publish service with this step's progress reporter, and
 * then opens a dialog with the resulting report.
 */
using System.Collections.Generic;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;
#nullable enable

public abstract class PublishStepModelBase : StepModel
{
    private readonly Features.Publish.IPublishService _publishService;
    protected readonly IViewRouter _router;

    private bool _isSummaryVisible;
    private bool _isProgressVisible;

    private IEnumerable<Named<string>> _summary = [];

    public ProgressViewModel Progress { get; } = new ProgressViewModel();

    protected PublishStepModelBase(Features.Publish.IPublishService publishService, IViewRouter router, Features.Publish.PublishSettings settings) : base(settings, "Publish")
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

    /// <summary>
    /// Derived steps can override this to add or replace rows; each row pairs a setting value with
    /// a caption such as Save Destination.
    /// </summary>
    protected virtual IEnumerable<Named<string>> GenerateSummary()
    {
        yield return new Named<string>(
                Settings.Format.GetDescription(),
            "Publishing Format");

        yield return new Named<string>(
            Settings.PackageFilePath,
            "Save Destination");
    }

    public bool IsProgressVisible
    {
        get => _isProgressVisible;
        private set => SetProperty(ref _isProgressVisible, value);
    }

    public async Task PublishAsync(CancellationToken ct)
    {
        // CanStepNext stays false for the whole run until the finally block restores it, whether
        // the service completes, throws or is cancelled; exceptions still propagate to the caller.
        CanStepNext = false;
        IsProgressVisible = true;
        IsSummaryVisible = false;
        Progress.Reset();

        try
        {
            Surpass.Export.ExportResult result = await _publishService.PublishAsync(Settings, Progress, ct);
            _router.ShowExportReportDialog(result.Report);
        }
        finally
        {
            CanStepNext = true;
        }
    }

    public override void Activate()
    {
        // Runs on each activation, so the summary reflects settings changed in earlier steps.
        Summary = GenerateSummary();
        IsSummaryVisible = true;
        IsProgressVisible = false;
    }
}
