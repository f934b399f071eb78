/*
 * Backs the advanced-settings step of the publish wizard by exposing bindable properties that
 * write straight through to a QtiPublishSettings instance and raise change notifications. The two
 * media heights are kept as text, so what the user typed stays in the field even when it is not a
 * number. Only text that parses is copied into the settings. MediaHeightValidAttribute checks
 * those texts against the chosen display resolution, but only while IsMediaHeightLimited is on.
 * Toggling that flag rewrites both heights.
 */
using Surpass.Publisher.Features.Publish;
using System.ComponentModel.DataAnnotations;
using static Surpass.Publisher.UI.PropertyManagement;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

public class AdvancedSettingsStepModel : StepModel
{
    /// <summary>
    /// Text written into both heights when the limit is switched on.
    /// </summary>
    private const string _defaultMediaHeight = "330";

    /// <summary>
    /// Raw text of the height fields, which can differ from the numbers in Settings when the user
    /// enters something that does not parse.
    /// </summary>
    private string _videoMaxHeight;
    private string _imageMaxHeight;

    /// <summary>
    /// Starts on whatever the settings hold; the constructor copies only the numeric heights into
    /// text.
    /// </summary>
    private bool _isMediaHeightLimited = true;

    public AdvancedSettingsStepModel(QtiPublishSettings settings)
        : base(settings, "Advanced Settings", "")
    {
        _videoMaxHeight = $"{settings.VideoMaxHeight}";
        _imageMaxHeight = $"{settings.ImageMaxHeight}";
    }


    /// <summary>
    /// Narrows the base settings; the cast throws if the base holds any other settings type.
    /// </summary>
    public override QtiPublishSettings Settings => (QtiPublishSettings)base.Settings;


    public bool AutoLoopVideo
    {
        get => Settings.AutoLoopVideo;
        set
        {
            Settings.AutoLoopVideo = value;
            OnPropertyChanged();
        }
    }

    public bool RemoveTextStyles
    {
        get => Settings.Html.RemoveTextStyles;
        set
        {
            Settings.Html.RemoveTextStyles = value;
            OnPropertyChanged();
        }
    }


    public bool DefaultHotkeysEnabled
    {
        get => Settings.DefaultHotkeysEnabled;
        set
        {
            Settings.DefaultHotkeysEnabled = value;
            OnPropertyChanged();
        }
    }

    public bool IsMediaHeightLimited
    {
        get => _isMediaHeightLimited;
        set
        {
            // Both heights are assigned before the flag is stored, so during those assignments
            // IsMediaHeightLimited still reports the old value. Switching on writes "330" into
            // both. Switching off sets both texts to null, which resets the numbers in Settings to
            // their default.
            if (value)
            {
                VideoMaxHeight = _defaultMediaHeight;
                ImageMaxHeight = _defaultMediaHeight;
            }
            else
            {
                VideoMaxHeight = default;
                ImageMaxHeight = default;
            }

            SetProperty(ref _isMediaHeightLimited, value);
        }
    }

    [MediaHeightValid(RequiredErrorMessage = "Video size limitation is required.")]
    public string VideoMaxHeight
    {
        get => _videoMaxHeight;
        set
        {
            // The text is stored first, so the field keeps what was typed. Blank text resets the
            // setting, "400" is copied as 400, and "40a" leaves the previous number in Settings
            // untouched.
            SetProperty(ref _videoMaxHeight, value);

            if (string.IsNullOrWhiteSpace(value))
            {
                Settings.VideoMaxHeight = default;
                return;
            }

            if (int.TryParse(_videoMaxHeight, out int parsedHeight))
            {
                Settings.VideoMaxHeight = parsedHeight;
            }
        }
    }

    [MediaHeightValid(RequiredErrorMessage = "Image size limitation is required.")]
    public string ImageMaxHeight
    {
        get => _imageMaxHeight;
        set
        {
            // Same flow as VideoMaxHeight, applied to the image height.
            SetProperty(ref _imageMaxHeight, value);

            if (string.IsNullOrWhiteSpace(value))
            {
                Settings.ImageMaxHeight = default;
                return;
            }

            if (int.TryParse(_imageMaxHeight, out int parsedHeight))
            {
                Settings.ImageMaxHeight = parsedHeight;
            }
        }
    }

    public bool IsImageZoom
    {
        get => Settings.IsImageZoom;
        set
        {
            Settings.IsImageZoom = value;
            OnPropertyChanged();

            // Turning zoom off also turns horizontal alignment off; turning it on leaves alignment
            // as it was.
            if (value is false)
            {
                IsMediaHorizontallyAligned = value;
            }
        }
    }

    /// <summary>
    /// Zoom is offered only for the Computer platform; the exporting step also clears zoom and
    /// alignment in Settings when another platform is chosen.
    /// </summary>
    public bool IsImageZoomVisible => Settings.TargetPlatform == TargetPlatform.Computer;

    public bool IsMediaHorizontallyAligned
    {
        get => Settings.IsMediaHorizontallyAligned;
        set
        {
            Settings.IsMediaHorizontallyAligned = value;
            OnPropertyChanged();
        }
    }
}

/// <summary>
/// Skipped when the object is not an AdvancedSettingsStepModel or limiting is off. Otherwise it
/// checks that a value is present, that it is an integer, and then the range rule in
/// MediaHeightValidator against the display height.
/// </summary>
public sealed class MediaHeightValidAttribute : ValidationAttribute
{
    public string RequiredErrorMessage { get; set; } = "Media size limitation is required.";

    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        if (validationContext.ObjectInstance is not AdvancedSettingsStepModel model || model.IsMediaHeightLimited is false)
        {
            // A null result counts as success for the validation framework.
            return default;
        }

        string? stringValue = value?.ToString();

        // Only null or empty counts as missing; whitespace such as " " falls through and fails the
        // number check instead.
        if (string.IsNullOrEmpty(stringValue))
        {
            return new ValidationResult(RequiredErrorMessage);
        }

        if (int.TryParse(stringValue, out int height) is false)
        {
            return new ValidationResult("Height must be defined as a number");
        }

        try
        {
            // MediaHeightValidator reports a failure as an AppException, and its message becomes
            // the validation error.
            MediaHeightValidator.Validate(height, model.Settings.DisplayResolution.Height);
            return ValidationResult.Success;
        }
        catch (AppException ex)
        {
            return new ValidationResult(ex.Message);
        }
    }
}
