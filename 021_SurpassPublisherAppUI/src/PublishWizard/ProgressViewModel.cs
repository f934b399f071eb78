/*
 * Turns PublishProgress reports into a status line and an animation flag for binding, acting as
 * the IProgress sink handed to the publish service. Reset clears both before a new run.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Surpass.ItemPorting;
using System;

namespace Surpass.Publisher.App.UI.PublishWizard
{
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
            StatusText = string.Empty;
            ShowExecutionAnimation = false;
        }

        public void Report(PublishProgress report)
        {
            // Arms are tried in order, so a report with several flags set shows the first match;
            // for example, fetching wins over exporting. A report matching no arm blanks the text.
            StatusText = report switch
            {
                { IsFetching: true } => $"Fetching: item {report.FetchingItemNumber}",
                { IsExporting: true } => $"Exporting: in progress",
                { IsPackaging: true } => $"Packaged: {report.PackagingPercent}%",
                { IsPublishingCompleted: true } => "Publishing completed.",
                { IsFailed: true } => "Publishing failed.\r\n\r\nBefore trying to publish again, go back and review the settings.",
                { IsStopped: true } => "Publishing cancelled.\r\n\r\nBefore trying to publish again, go back and review the settings.",
                _ => string.Empty
            };

            // The animation follows IsPublishing alone, independent of which text arm was chosen.
            ShowExecutionAnimation = report.IsPublishing;
        }
    }
}
