/*
 * Backs the exporting-options step of the publish wizard, binding exam name, exam ident, target
 * platform, media deployer path and display resolution onto the QTI settings object. One
 * constructor serves item publishing, with a choice of formats and of Computer or Tablet. The
 * other serves adaptive tests, with the settings' single format and Computer only. Changing the
 * platform clears the media deployer path, and moving away from Computer switches off the image
 * zoom and alignment that the advanced step exposes. The attribute classes at the end supply the
 * character and path checks used on these properties.
 */
using Microsoft.Extensions.Options;
using Surpass.Publisher.Features.Publish;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using static Surpass.Publisher.UI.PropertyManagement;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

public class ExportingOptionsStepModel : ExportingOptionsStepModelBase
{
    /// <summary>
    /// Configured resolution list. It must hold at least one entry, because both constructors call
    /// First() on it for the fallback argument, and that argument is evaluated even when a default
    /// entry exists.
    /// </summary>
    private readonly SyreRiaExportOptions _viewOptions;

    public ExportingOptionsStepModel(
        IViewRouter router,
        IOptions<SyreRiaExportOptions> viewOptions,
        QtiItemsPublishSettings settings,
        IEnumerable<PublishFormat> publishFormats)
        : base(router, settings, publishFormats)
    {
        _viewOptions = viewOptions.Value;

        TargetPlatformOptions = new[]
        {
            Named.FromDescription(TargetPlatform.Computer),
            Named.FromDescription(TargetPlatform.Tablet)
        };

        // Goes through the setter, so building the model already clears any stored
        // MediaDeployerPath and, for a non-Computer platform, resets zoom and alignment.
        SelectedTargetPlatform = settings.TargetPlatform;

        // Each option is labelled width x height; a width of 1920 and a height of 1080 give
        // "1920x1080".
        DisplayResolutionOptions = _viewOptions.DisplayResolutionOptions
            .Select(r =>
                Named.From(r, $"{r.Width}x{r.Height}"))
            .ToArray();

        // Picks the entry flagged IsDefault, or the first entry if none is flagged; if several are
        // flagged, the first flagged one wins.
        this.SelectedDisplayResolution = _viewOptions.DisplayResolutionOptions.FirstOrDefault(r => r.IsDefault,
            _viewOptions.DisplayResolutionOptions.First());            
    }

    /// <summary>
    /// Adaptive tests get only the format already in their settings and only the Computer platform.
    /// </summary>
    public ExportingOptionsStepModel(
        IViewRouter router,
        IOptions<SyreRiaExportOptions> viewOptions,
        QtiAdaptiveTestPublishSettings settings)
        : base(router, settings, [settings.Format])
    {
        _viewOptions = viewOptions.Value;

        TargetPlatformOptions = new[] { Named.FromDescription(TargetPlatform.Computer), };

        SelectedTargetPlatform = settings.TargetPlatform;

        DisplayResolutionOptions = _viewOptions.DisplayResolutionOptions
            .Select(r =>
                Named.From(r, $"{r.Width}x{r.Height}"))
            .ToArray();

        SelectedDisplayResolution = _viewOptions.DisplayResolutionOptions.FirstOrDefault(
            r => r.IsDefault, _viewOptions.DisplayResolutionOptions.First());
    }


    public override QtiPublishSettings Settings => (QtiPublishSettings)base.Settings;


    [Required(ErrorMessage = "Exam Name is required.")]
    [ExamNameSupportedCharactersOnly]
    public string ExamName
    {
        get => Settings.ExamName;
        set
        {
            Settings.ExamName = value;
            OnPropertyChanged();

            // Called after every edit, so errors shown earlier are cleared as the user types.
            ClearErrors();
        }
    }

    /// <summary>
    /// Fixed limits exposed to the view; neither character attribute here checks length.
    /// </summary>
    public int ExamNameMaxLength => 255;

    [Required(ErrorMessage = "Exam Ident is required.")]
    [ExamIdentSupportedCharactersOnly]
    public string ExamIdent
    {
        get => Settings.ExamIdent;
        set
        {
            Settings.ExamIdent = value;
            OnPropertyChanged();

            ClearErrors();
        }
    }

    public int ExamIdentMaxLength => 36;

    public Named<TargetPlatform>[] TargetPlatformOptions { get; }

    public TargetPlatform SelectedTargetPlatform
    {
        get => Settings.TargetPlatform;
        set
        {
            Settings.TargetPlatform = value;
            OnPropertyChanged();

            // Any path entered for the previous platform is discarded. IsMediaDeployerPathVisible
            // is computed, so its change has to be raised by hand.
            this.MediaDeployerPath = string.Empty;
            this.OnPropertyChanged(nameof(IsMediaDeployerPathVisible));

            // Zoom and alignment are written to Settings directly, without going through the
            // advanced step's setters or their notifications.
            if (value != TargetPlatform.Computer)
            {
                Settings.IsImageZoom = false;
                Settings.IsMediaHorizontallyAligned = false;
            }
        }
    }

    public bool IsMediaDeployerPathVisible => SelectedTargetPlatform == TargetPlatform.Tablet;

    [RelativePathValid]
    public string MediaDeployerPath
    {
        get => Settings.MediaDeployerPath;
        set
        {
            Settings.MediaDeployerPath = value;
            OnPropertyChanged();

            ClearErrors();
        }
    }

    public Named<Resolution>[] DisplayResolutionOptions { get; }

    public Resolution SelectedDisplayResolution
    {
        get => Settings.DisplayResolution;
        set
        {
            Settings.DisplayResolution = value;
            OnPropertyChanged();
        }        
    }

}

public sealed partial class ExamIdentSupportedCharactersOnlyAttribute : ValidationAttribute
{
    /// <summary>
    /// Allows ASCII letters, digits, '.', '-', '_' and ':'. The * lets an empty string match, which
    /// leaves emptiness to [Required]. In .NET, \d also matches other Unicode decimal digits.
    /// </summary>
    [GeneratedRegex(@"^[A-Za-z\d.\-_:]*$")]
    private static partial Regex SupportedCharactersOnly();

    public ExamIdentSupportedCharactersOnlyAttribute()
    {
        ErrorMessage = "Exam Ident contains one or more unsupported characters.";
    }

    protected override ValidationResult? IsValid(object? value, ValidationContext context)
    {
        // Null and non-string values are checked as an empty string, so they pass.
        string stringValue = value as string ?? "";
        if (SupportedCharactersOnly().IsMatch(stringValue) is false)
        {
            return new ValidationResult(ErrorMessage);
        }
        return ValidationResult.Success;
    }
}

public sealed partial class ExamNameSupportedCharactersOnlyAttribute : ValidationAttribute
{
    /// <summary>
    /// Same set as the ident rule plus the space character, so "Final Exam 2" passes and "Exam#2"
    /// does not.
    /// </summary>
    [GeneratedRegex(@"^[A-Za-z\d.\-_: ]*$")]
    private static partial Regex SupportedCharactersOnly();

    public ExamNameSupportedCharactersOnlyAttribute()
    {
        ErrorMessage = "Exam Name contains one or more unsupported characters.";
    }

    protected override ValidationResult? IsValid(object? value, ValidationContext context)
    {
        string stringValue = value as string ?? "";
        if (SupportedCharactersOnly().IsMatch(stringValue) is false)
        {
            return new ValidationResult(ErrorMessage);
        }
        return ValidationResult.Success;
    }
}

public sealed class RelativePathValidAttribute : ValidationAttribute
{
    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        string? path = value as string;
        // A null path is accepted outright, while an empty string, as set on every platform
        // change, still goes to RelativePathValidator.
        if (path == default)
        {
            return default;
        }

        try
        {
            // A failure comes back as an AppException, whose message becomes the validation error.
            RelativePathValidator.Validate(path);
            return ValidationResult.Success;
        }
        catch (AppException ex)
        {
            return new ValidationResult(ex.Message);
        }
    }
}
