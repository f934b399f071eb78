/*
 * Presents the advanced-settings step of a QTI publish. Most toggles write straight through to the
 * shared QtiPublishSettings object and raise a change notification. Media height limits are kept
 * as strings so the view can hold text that is not yet a number. Each height setter stores the raw
 * text, then copies it into the settings as a parsed integer, or as null when it is blank.
 * MediaHeightValidAttribute checks those strings only while the limit switch is on, measuring them
 * against the height of the chosen display resolution.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

public class AdvancedSettingsStepModel : StepModel
{
    /// <summary>
    /// Applied to both video and image when the limit is switched on; it is a string so it goes
    /// through the same setters as typed input.
    /// </summary>
    private const string _defaultMediaHeight = "330";

    private string _videoMaxHeight;
    private string _imageMaxHeight;
    /// <summary>
    /// Starts true on its own; the constructor does not derive it from whether the settings already
    /// carry heights.
    /// </summary>
    private bool   _isMediaHeightLimited = true;

    public AdvancedSettingsStepModel(QtiPublishSettings settings)
        : base(settings, "Advanced Settings", "")
    {
        // A null height in the settings interpolates to an empty string, which the validator
        // reports as required while the limit is on.
        this._videoMaxHeight = $"{settings.VideoMaxHeight}";
        this._imageMaxHeight = $"{settings.ImageMaxHeight}";
    }

    public override QtiPublishSettings Settings
    {
        get { return (QtiPublishSettings)base.Settings; }
    }

    public bool AutoLoopVideo
    {
        get { return this.Settings.AutoLoopVideo; }
        set
        {
            this.Settings.AutoLoopVideo = value;
            base.OnPropertyChanged(nameof(AutoLoopVideo));
        }
    }

    public bool RemoveTextStyles
    {
        get { return this.Settings.Html.RemoveTextStyles; }
        set
        {
            this.Settings.Html.RemoveTextStyles = value;
            base.OnPropertyChanged(nameof(RemoveTextStyles));
        }
    }


    public bool DefaultHotkeysEnabled
    {
        get { return this.Settings.DefaultHotkeysEnabled; }
        set
        {
            this.Settings.DefaultHotkeysEnabled = value;
            base.OnPropertyChanged(nameof(DefaultHotkeysEnabled));
        }
    }

    public bool IsMediaHeightLimited
    {
        get { return this._isMediaHeightLimited; }
        // Heights are updated before the flag is stored. Turning the limit on overwrites any
        // custom values with 330. Turning it off nulls both heights, and that also clears them in
        // the settings.
        set
        {
            if (value)
            {
                this.VideoMaxHeight = _defaultMediaHeight;
                this.ImageMaxHeight = _defaultMediaHeight;
            }
            else
            {
                this.VideoMaxHeight = null;
                this.ImageMaxHeight = null;
            }

            base.SetProperty(ref this._isMediaHeightLimited, value, nameof(IsMediaHeightLimited));
        }
    }


    [MediaHeightValid(RequiredErrorMessage = "Video size limitation is required.")]
    public string VideoMaxHeight
    {
        get { return this._videoMaxHeight; }
        set
        {
            // The raw text is kept even when it does not parse, so the view still shows it. For
            // example, after typing "33a", Settings.VideoMaxHeight keeps its last parsed value.
            base.SetProperty(ref this._videoMaxHeight, value, nameof(VideoMaxHeight));

            // Blank or whitespace-only text removes the limit from the settings instead of leaving
            // a stale number.
            if (string.IsNullOrWhiteSpace(value))
            {
                this.Settings.VideoMaxHeight = null;
                return;
            }

            if (int.TryParse(this._videoMaxHeight, out int intValue))
            {
                this.Settings.VideoMaxHeight = intValue;
            }
        }
    }

    [MediaHeightValid(RequiredErrorMessage = "Image size limitation is required.")]
    public string ImageMaxHeight
    {
        get { return this._imageMaxHeight; }
        set
        {
            // Same flow as VideoMaxHeight: store the text, clear on blank, copy only a parsed
            // integer.
            base.SetProperty(ref this._imageMaxHeight, value, nameof(ImageMaxHeight));

            if (string.IsNullOrWhiteSpace(value))
            {
                this.Settings.ImageMaxHeight = null;
                return;
            }

            if (int.TryParse(this._imageMaxHeight, out int intValue))
            {
                this.Settings.ImageMaxHeight = intValue;
            }
        }
    }

    public bool IsImageZoom
    {
        get { return this.Settings.IsImageZoom; }
        set
        {
            this.Settings.IsImageZoom = value;
            base.OnPropertyChanged(nameof(IsImageZoom));

            // Turning zoom off also forces horizontal alignment off; the publish summary shows
            // alignment only under zoom.
            if (!value)
            {
                this.IsMediaHorizontallyAligned = false;
            }
        }
    }
    
    public bool IsImageZoomVisible
    {
        // Zoom is offered only for Desktop; the exporting step also clears the zoom flags when the
        // platform leaves Desktop.
        get { return this.Settings.TargetPlatform == TargetPlatform.Desktop; }
    }
    
    public bool IsMediaHorizontallyAligned
    {
        get { return this.Settings.IsMediaHorizontallyAligned; }
        set
        {
            this.Settings.IsMediaHorizontallyAligned = value;
            base.OnPropertyChanged(nameof(IsMediaHorizontallyAligned));
        }
    }
}

/// <summary>
/// Validates a media height string against the step model it belongs to.
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
public sealed class MediaHeightValidAttribute : ValidationAttribute
{
    public string RequiredErrorMessage { get; set; } = "Media size limitation is required.";


    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        // A null result counts as success, so heights never block the step when the limit is off
        // or the attribute sits on another type.
        if (validationContext.ObjectInstance is not AdvancedSettingsStepModel model || !model.IsMediaHeightLimited)
        {
            return null;
        }

        string text = value?.ToString();
        if (string.IsNullOrEmpty(text))
        {
            return new ValidationResult(this.RequiredErrorMessage);
        }

        // Rejects text such as "330.5" and values outside the Int32 range.
        if (!int.TryParse(text, out int length))
        {
            return new ValidationResult("Height must be defined as a number");
        }

        try
        {
            // The validator signals failure by throwing AppException, and its message becomes the
            // validation error.
            MediaHeightValidator.Validate(length, model.Settings.DisplayResolution.Height);

            return ValidationResult.Success;
        }
        catch (AppException e)
        {
            return new ValidationResult(e.Message);
        }
    }
}
