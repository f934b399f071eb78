/*
 * View model for the exporting-options step. It exposes exam name, exam ident, target platform,
 * media deployer path and display resolution as bindable properties that read and write straight
 * through to the shared QtiPublishSettings. One constructor serves item publishing and offers two
 * target platforms. The other serves adaptive tests, offers only Iker and limits the publish
 * formats to the settings' own format. Setters raise change notifications and clear stale
 * validation errors, while data-annotation attributes on the properties carry the rules.
 */
using Microsoft.Extensions.Options;
using Surpass.Publisher.App.AssessmentsExport;
using Surpass.Publisher.App.UI.Extensions;
using Surpass.Publisher.AssessmentsExport.Moodle;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti
{
    public class ExportingOptionsStepModel : ExportingOptionsStepModelBase
    {
        private readonly SyreRiaExportOptions _viewOptions;

        public ExportingOptionsStepModel(
            IViewRouter router,
            IOptions<SyreRiaExportOptions> viewOptions,
            QtiItemsPublishSettings settings,
            IEnumerable<PublishFormat> publishFormats)
            : base(router, settings, publishFormats)
        {
            _viewOptions = viewOptions.Value;

            TargetPlatformOptions = [
                Named.FromDescription(TargetPlatform.Iker),
                Named.FromDescription(TargetPlatform.Surpass10)];

            // The stored platform is assigned back through the setter, so the setter's side
            // effects run during construction. MediaDeployerPath is reset to empty, and for any
            // platform other than Iker, image zoom and horizontal media alignment are switched
            // off.
            SelectedTargetPlatform = settings.TargetPlatform;

            DisplayResolutionOptions = _viewOptions
                .DisplayResolutionOptions
                .Select(r => Named.From(r, $"{r.Width}x{r.Height}"))
                .ToArray();

            // Preselects the first resolution flagged IsDefault, or else the first one listed. For
            // example, with options 1024x768 and 1280x720 (default), 1280x720 is chosen. The
            // fallback argument is evaluated before the call, so an empty DisplayResolutionOptions
            // throws InvalidOperationException.
            SelectedDisplayResolution = _viewOptions
                .DisplayResolutionOptions
                .FirstOrDefault(r => r.IsDefault, _viewOptions.DisplayResolutionOptions.First());
        }

        public ExportingOptionsStepModel(
            IViewRouter router,
            IOptions<SyreRiaExportOptions> viewOptions,
            QtiAdaptiveTestPublishSettings settings)
            : base(router, settings, [settings.Format])
        {
            _viewOptions = viewOptions.Value;

            TargetPlatformOptions = [
                Named.FromDescription(TargetPlatform.Iker)];

            SelectedTargetPlatform = settings.TargetPlatform;

            DisplayResolutionOptions = _viewOptions
                .DisplayResolutionOptions
                .Select(r => Named.From(r, $"{r.Width}x{r.Height}"))
                .ToArray();

            SelectedDisplayResolution = _viewOptions
                .DisplayResolutionOptions
                .FirstOrDefault(r => r.IsDefault, _viewOptions.DisplayResolutionOptions.First());
        }

        public override QtiPublishSettings Settings => (QtiPublishSettings)base.Settings;

        [Required(ErrorMessage = "Exam Name is required.")]
        [ExamNameSupportedCharactersOnly]
        public string? ExamName
        {
            get => Settings.ExamName;
            set
            {
                Settings.ExamName = value;
                OnPropertyChanged(nameof(ExamName));
                // Clears errors from an earlier validation so the old message does not stay on
                // screen after the user edits the value.
                ClearErrors(nameof(ExamName));
            }
        }

        /// <summary>
        /// These are fixed limits; nothing in this class checks ExamName or ExamIdent against them.
        /// </summary>
        public int ExamNameMaxLength
        {
            get => 255;
        }

        [Required(ErrorMessage = "Exam Ident is required.")]
        [ExamIdentSupportedCharactersOnly]
        public string? ExamIdent
        {
            get => Settings.ExamIdent;
            set
            {
                Settings.ExamIdent = value;
                OnPropertyChanged(nameof(ExamIdent));
                ClearErrors(nameof(ExamIdent));
            }
        }

        public int ExamIdentMaxLength
        {
            get => 36;
        }

        public Named<TargetPlatform>[] TargetPlatformOptions
        {
            get;
        }

        public TargetPlatform SelectedTargetPlatform
        {
            get => Settings.TargetPlatform;
            set
            {
                Settings.TargetPlatform = value;

                OnPropertyChanged(nameof(SelectedTargetPlatform));

                // Changing the platform discards any deployer path already entered.
                // IsMediaDeployerPathVisible is notified because it is derived from this property.
                MediaDeployerPath = string.Empty;
                OnPropertyChanged(nameof(IsMediaDeployerPathVisible));

                // Image zoom and horizontal alignment are kept only for Iker, and they are not
                // switched back on when the user returns to Iker.
                if (value != TargetPlatform.Iker)
                {
                    Settings.IsImageZoom = false;
                    Settings.IsMediaHorizontallyAligned = false;
                }
            }
        }

        public bool IsMediaDeployerPathVisible => SelectedTargetPlatform == TargetPlatform.Surpass10;

        [RelativePathValid]
        public string? MediaDeployerPath
        {
            get => Settings.MediaDeployerPath;
            set
            {
                Settings.MediaDeployerPath = value;
                OnPropertyChanged(nameof(MediaDeployerPath));
                ClearErrors(nameof(MediaDeployerPath));
            }
        }

        public Named<Resolution>[] DisplayResolutionOptions
        {
            get;
        }

        public Resolution SelectedDisplayResolution 
        {
            get => Settings.DisplayResolution;
            set
            {
                Settings.DisplayResolution = value;
                OnPropertyChanged(nameof(SelectedDisplayResolution));
            }
        }
    }
}
