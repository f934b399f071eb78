/*
 * Backs the exporting-options step, where the user edits exam identity, target platform, media
 * deployer path and display resolution. Each edit is written through to the QtiPublishSettings
 * held by the base class. One constructor serves item publishing: it offers Desktop and Browser
 * and the injected formats. The other serves adaptive tests: it offers Desktop only and the test's
 * own format. Both build the resolution choices from the configured SyreRiaExportOptions and
 * preselect one.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Microsoft.Extensions.Options;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

public class ExportingOptionsStepModel : ExportingOptionsStepModelBase
{
    private readonly SyreRiaExportOptions _viewOptions;


    public ExportingOptionsStepModel(
        IViewRouter                       router,
        IOptions<SyreRiaExportOptions> viewOptions,
        QtiItemsPublishSettings           settings,
        IEnumerable<PublishFormat>        publishFormats
    )
        : base(router, settings, publishFormats)
    {
        this._viewOptions = viewOptions.Value;
        
        this.TargetPlatformOptions =
        [
            Named.FromDescription(TargetPlatform.Desktop),
            Named.FromDescription(TargetPlatform.Browser)
        ];
        // Going through the setter runs its side effects: the deployer path is cleared, and zoom
        // and alignment are reset if the platform is not Desktop.
        this.SelectedTargetPlatform = settings.TargetPlatform;

        this.DisplayResolutionOptions =
            this._viewOptions.DisplayResolutionOptions.Select(
                r => Named.From(r, $"{r.Width}x{r.Height}")
            ).ToArray();

        // Picks the resolution marked IsDefault, else the first, replacing any resolution already
        // in the settings. The fallback First() is evaluated eagerly, so an empty configured list
        // throws here.
        this.SelectedDisplayResolution =
            this._viewOptions.DisplayResolutionOptions.FirstOrDefault(
                r => r.IsDefault,
                this._viewOptions.DisplayResolutionOptions.First()
            );
    }

    public ExportingOptionsStepModel(
        IViewRouter                       router,
        IOptions<SyreRiaExportOptions> viewOptions,
        QtiAdaptiveTestPublishSettings    settings
    )
        : base(router, settings, [settings.Format])
    {
        this._viewOptions = viewOptions.Value;
        this.TargetPlatformOptions = [Named.FromDescription(TargetPlatform.Desktop)];
        this.SelectedTargetPlatform = settings.TargetPlatform;

        this.DisplayResolutionOptions =
            this._viewOptions.DisplayResolutionOptions.Select(
                r => Named.From(r, $"{r.Width}x{r.Height}")
            ).ToArray();

        this.SelectedDisplayResolution =
            this._viewOptions.DisplayResolutionOptions.FirstOrDefault(
                r => r.IsDefault,
                this._viewOptions.DisplayResolutionOptions.First()
            );
    }

    public override QtiPublishSettings Settings
    {
        get { return (QtiPublishSettings)base.Settings; }
    }


    [Required(ErrorMessage = "Exam Name is required.")]
    [ExamNameSupportedCharactersOnly]
    public string ExamName
    {
        get { return this.Settings.ExamName; }
        set
        {
            this.Settings.ExamName = value;
            base.OnPropertyChanged(nameof(ExamName));
            // Drops this field's old errors on each edit; this setter does not re-run the
            // attributes above.
            base.ClearErrors(nameof(ExamName));
        }
    }

    /// <summary>
    /// Exposed for the view to cap input; the attributes here do not check length.
    /// </summary>
    public int ExamNameMaxLength
    {
        get { return 255; }
    }

    [Required(ErrorMessage = "Exam Ident is required.")]
    [ExamIdentSupportedCharactersOnly]
    public string ExamIdent
    {
        get { return this.Settings.ExamIdent; }
        set
        {
            this.Settings.ExamIdent = value;
            base.OnPropertyChanged(nameof(ExamIdent));
            base.ClearErrors(nameof(ExamIdent));
        }
    }

    public int ExamIdentMaxLength
    {
        get { return 36; }
    }


    public Named<TargetPlatform>[] TargetPlatformOptions { get; }

    public TargetPlatform SelectedTargetPlatform
    {
        get { return this.Settings.TargetPlatform; }
        set
        {
            // The setter does not compare with the old value, so reselecting the same platform
            // still clears the deployer path.
            this.Settings.TargetPlatform = value;
            base.OnPropertyChanged(nameof(SelectedTargetPlatform));

            this.MediaDeployerPath = string.Empty;
            base.OnPropertyChanged(nameof(IsMediaDeployerPathVisible));

            if (value != TargetPlatform.Desktop)
            {
                // Writes the settings directly, so the advanced step's bound properties raise no
                // change notification from here.
                this.Settings.IsImageZoom = false;
                this.Settings.IsMediaHorizontallyAligned = false;
            }
        }
    }

    public bool IsMediaDeployerPathVisible
    {
        get { return this.SelectedTargetPlatform == TargetPlatform.Browser; }
    }

    /// <summary>
    /// Only string values are checked, so a null path passes.
    /// </summary>
    [RelativePathValid]
    public string MediaDeployerPath
    {
        get { return this.Settings.MediaDeployerPath; }
        set
        {
            this.Settings.MediaDeployerPath = value;
            base.OnPropertyChanged(nameof(MediaDeployerPath));

            base.ClearErrors(nameof(MediaDeployerPath));
        }
    }

    public Named<Resolution>[] DisplayResolutionOptions { get; }

    public Resolution SelectedDisplayResolution
    {
        get { return this.Settings.DisplayResolution; }
        set
        {
            this.Settings.DisplayResolution = value;
            base.OnPropertyChanged(nameof(SelectedDisplayResolution));
        }
    }
}
