/*
 * Builds the label/value rows that the publish step shows as a summary of the QtiPublishSettings.
 * Rows are produced lazily by an iterator, so every enumeration reads the current settings.
 * Several rows depend on the settings: Location needs Browser with a path, and the reporting group
 * details and zoom rows need their conditions. Labels with leading spaces mark sub-rows under the
 * row before them.
 */
using System.Collections.Generic;
using System.Linq;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

public class PublishStepModel : PublishStepModelBase
{
    public PublishStepModel(IPublishService publishService, IViewRouter router, QtiItemsPublishSettings settings)
        : base(publishService, router, settings)
    {
    }

    public PublishStepModel(IPublishService publishService, IViewRouter router, QtiAdaptiveTestPublishSettings settings)
        : base(publishService, router, settings)
    {
    }

    public override QtiPublishSettings Settings
    {
        get { return (QtiPublishSettings)base.Settings; }
    }

    /// <summary>
    /// Shown when there are no reporting groups and in place of a blank group title.
    /// </summary>
    private const string _notApplicableValue = "N/A";


    protected override IEnumerable<Named<string>> GenerateSummary()
    {
        // The first argument is the displayed value and the second is the row label.
        yield return new Named<string>(
            this.Settings.Format.GetDescription(),
            "Publishing Format"
        );

        yield return new Named<string>(
            this.Settings.TargetPlatform.GetDescription(),
            "Target Platform"
        );

        // the appropriate media resources is being deployed at runtime (content-creator's responsibility).
        if (this.Settings.TargetPlatform == TargetPlatform.Browser
            && !string.IsNullOrWhiteSpace(this.Settings.MediaDeployerPath))
        {
            // Listed only for Browser with a non-blank path, matching when the exporting step
            // shows the path field.
            yield return new Named<string>(this.Settings.MediaDeployerPath, "Location");
        }

        yield return new Named<string>(
            $"{this.Settings.DisplayResolution.Width}x{this.Settings.DisplayResolution.Height}",
            "Target View Resolution"
        );

        yield return new Named<string>(this.Settings.PackageFilePath, "Save Destination");

        yield return new Named<string>(this.Settings.Tags.ExportMode.GetDescription(), "Tag Configuration");

        string defaultHotkeysInfo = this.Settings.DefaultHotkeysEnabled ? "Enabled" : "Disabled";
        yield return new Named<string>(defaultHotkeysInfo, "Default Hotkeys");

        if (this.Settings.ReportingGroups.Groups.Count > 0)
        {
            ReportingGroupSettings settings = this.Settings.ReportingGroups;
            // One line per group, joined with CRLF into a single value; for example, ident G1 with
            // a blank title gives "G1 | N/A".
            string reportingGroupInfo = string.Join(
                "\r\n",
                settings.Groups.Select(gr => $"{gr.Ident} | {GetReportingGroupTitle(gr.Title)}")
            );
            
            // A null ScoreScaling means scaling is off; otherwise Min 0 and Max 100 give "Enabled
            // (0-100)".
            string scalingInfo = settings.ScoreScaling == null
                ? "Disabled"
                : $"Enabled ({settings.ScoreScaling.Min}-{settings.ScoreScaling.Max})";

            string nonScoredItemsInfo = settings.ExcludeNonScoredItems ? "Not Included" : "Included";
            
            yield return new Named<string>(reportingGroupInfo, "Reporting Groups");
            yield return new Named<string>(scalingInfo, "    Scale Scoring");
            yield return new Named<string>(nonScoredItemsInfo, "    Non-Scored Items");
        }
        else
        {
            yield return new Named<string>(_notApplicableValue, "Reporting Groups");
        }

        // Zoom rows only apply to Desktop, and alignment is listed only when zoom is on.
        if (this.Settings.TargetPlatform == TargetPlatform.Desktop)
        {
            string imageZoomInfo = this.Settings.IsImageZoom ? "Enabled" : "Disabled";
            yield return new Named<string>(imageZoomInfo, "Zoom Options");

            if (this.Settings.IsImageZoom)
            {
                string mediaAlignmentInfo = this.Settings.IsMediaHorizontallyAligned ? "Horizontal" : "Vertical";
                yield return new Named<string>(mediaAlignmentInfo, "    Alignment");
            }
        }
    }

    private static string GetReportingGroupTitle(string title)
    {
        if (!string.IsNullOrWhiteSpace(title))
        {
            return title;
        }

        return _notApplicableValue;
    }
}
