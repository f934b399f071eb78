/*
 * Builds the list of caption/value rows shown as a summary of QTI publish settings before
 * publishing. Every row pairs a display value with its caption. Format, platform, resolution,
 * destination, tag mode and hotkeys are always listed. Other rows appear only under conditions: a
 * mobile location, details for reporting groups, and desktop zoom settings.
 */
using System.Collections.Generic;
using System.Linq;
using Surpass.Publisher.App.UI.PublishWizard;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti
{
    /// <summary>
    /// Both constructors hand their settings object to the base class, and the Settings override
    /// reads it back through a cast to QtiPublishSettings.
    /// </summary>
    public class PublishStepModel : PublishStepModelBase
    {
        /// <summary>
        /// Placeholder shown when there are no reporting groups and for any group whose title is
        /// blank.
        /// </summary>
        const string _notApplicableValue = "N/A";
        
        public PublishStepModel(IPublishWizardService publishService, IViewRouter router, QtiItemsPublishSettings settings) : base(publishService, router, settings) { }

        public PublishStepModel(IPublishWizardService publishService, IViewRouter router, QtiAdaptiveTestPublishSettings settings) : base(publishService, router, settings) { }

        public override QtiPublishSettings Settings => (QtiPublishSettings)base.Settings;

        /// <summary>
        /// Iterator method: rows are yielded lazily in display order, so settings are read each
        /// time the summary is enumerated.
        /// </summary>
        protected override IEnumerable<Named<string>> GenerateSummary()
        {
            yield return new Named<string>(Settings.Format.GetDescription(), "Publishing Format");
            yield return new Named<string>(Settings.TargetPlatform.GetDescription(), "Target Platform");

            // The location row appears only for the mobile platform with a non-blank media
            // deployer path.
            if(Settings.TargetPlatform == TargetPlatform.Mobile && !string.IsNullOrWhiteSpace(Settings.MediaDeployerPath))
            {
                yield return new Named<string>(Settings.MediaDeployerPath, "Location");
            }

            // A 1024 by 768 resolution is shown as "1024x768".
            yield return new Named<string>($"{Settings.DisplayResolution.Width}x{Settings.DisplayResolution.Height}", "Target View Resolution");
            yield return new Named<string>(Settings.PackageFilePath, "Save Destination");
            yield return new Named<string>(Settings.Tags.ExportMode.GetDescription(), "Tag Configuration");
            
            string defaultHotkeysInfo = Settings.DefaultHotkeysEnabled ? "Enabled" : "Disabled";
            yield return new Named<string>(defaultHotkeysInfo, "Default Hotkeys");
            
            if (Settings.ReportingGroups.Groups.Count > 0)
            {
                ReportingGroupSettings reportingGroupSettings = Settings.ReportingGroups;
                
                // One line per group, joined by CRLF; a group "G1" titled "Algebra" gives "G1 |
                // Algebra", and a blank title gives "G1 | N/A".
                string reportingGroupList = string.Join("\r\n", reportingGroupSettings.Groups.Select((gr) => $"{gr.Ident} | {GetReportingGroupTitle(gr.Title)}"));
                // A null ScoreScaling means scaling is off; Min 0 and Max 100 give "Enabled
                // (0-100)".
                string scalingInfo = reportingGroupSettings.ScoreScaling is null ? "Disabled" : $"Enabled ({reportingGroupSettings.ScoreScaling.Min}-{reportingGroupSettings.ScoreScaling.Max})";
                string nonScoredItemsInfo = reportingGroupSettings.ExcludeNonScoredItems ? "Not Included" : "Included";
                
                yield return new Named<string>(reportingGroupList, "Reporting Groups");
                
                // The four leading spaces indent these captions so they read as sub-rows of
                // Reporting Groups.
                yield return new Named<string>(scalingInfo, "    Scale Scoring");
                yield return new Named<string>(nonScoredItemsInfo, "    Non-Scored Items");
            }
            else
            {
                yield return new Named<string>(_notApplicableValue, "Reporting Groups");
            }


            // Zoom rows are produced only for desktop, and the alignment sub-row only when zoom is
            // enabled.
            if (Settings.TargetPlatform == TargetPlatform.Desktop)
            {
                string zoomOptions = Settings.IsImageZoom ? "Enabled" : "Disabled";
                yield return new Named<string>(zoomOptions, "Zoom Options");
                
                if (Settings.IsImageZoom)
                {
                    string alignment = Settings.IsMediaHorizontallyAligned ? "Horizontal" : "Vertical";
                    yield return new Named<string>(alignment, "    Alignment");
                }
            }
        }

        /// <summary>
        /// A title that is null, empty or whitespace is shown as the "N/A" placeholder.
        /// </summary>
        private static string GetReportingGroupTitle(string title)
        {
            if (!string.IsNullOrWhiteSpace(title))
            {
                return title;
            }

            return _notApplicableValue;
        }
    }
}
