/*
 * Turns publishing progress reports into a status string and an animation flag for binding; Reset
 * clears both before a run, and each Report call overwrites both.
 */
using System;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;
#nullable enable

/// <summary>
/// View-model representing publishing progress settings.
/// </summary>
public class ProgressViewModel : ObservableObject, IProgress<PublishProgress>
{
    private string _statusText = string.Empty;
    private bool _showExecutionAnimation;

    public string StatusText
    {
        get => _statusText;
        private set => SetProperty(ref _statusText, value);
    }

    public bool ShowExecutionAnimation
    {
        get => _showExecutionAnimation;
        private set => SetProperty(ref _showExecutionAnimation, value);
    }

    public void Reset()
    {
        this.StatusText = string.Empty;
        this.ShowExecutionAnimation = false;
    }

    public void Report(PublishProgress report)
    {
        // Patterns are tested in order, so a report with several flags set shows only the first
        // match (fetching, then exporting, then packaging); a report with none of these flags set
        // clears the text.
        this.StatusText = report switch
        {
            { IsFetching: true } => $"Fetching: item {report.FetchingItemNumber}",
            { IsExporting: true } => $"Exporting: in progress",
            { IsPackaging: true } => $"Packaged: {report.PackagingPercent}%",

            { IsPublishingCompleted: true } => $"Publishing completed.",
            { IsFailed: true } => "Publishing failed.\r\n\r\nBefore trying to publish again, go back and review the settings.",

            { IsStopped: true } => "Publishing cancelled.\r\n\r\nBefore trying to publish again, go back and review the settings.",

            _ => string.Empty
        };
        // The animation follows IsPublishing alone, regardless of which status text was chosen
        // above.
        this.ShowExecutionAnimation = report.IsPublishing;
    }
}
