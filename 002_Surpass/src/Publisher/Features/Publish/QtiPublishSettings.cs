/*
 * Holds the exam-level options for a QTI publish and checks them together in Validate, which
 * throws an AppException with a validation code at the first rule that fails. Validate runs the
 * base checks first. It then checks the exam ident and name, the display size, the media heights
 * against that size, the platform and zoom options, the thumbnail width and the help page URL, and
 * ends with the reporting groups. The constructor's defaults do not pass on their own: the empty
 * exam name and the unset help page URL both fail.
 */
using System;
using System.Text.RegularExpressions;

namespace Surpass.Publisher.Features.Publish;

public abstract partial record QtiPublishSettings : PublishSettings
{
    public string ExamIdent { get; set; }

    public string ExamName { get; set; }

    public Resolution DisplayResolution { get; set; }

    public int? ImageMaxHeight { get; set; }

    public int? VideoMaxHeight { get; set; }

    public bool IsImageZoom { get; set; }

    public bool IsMediaHorizontallyAligned { get; set; }

    public bool AutoLoopVideo { get; set; }

    public HtmlSettings Html { get; }

    public TargetPlatform TargetPlatform { get; set; }

    public int ThumbnailWidth { get; set; }

    public string MediaDeployerPath { get; set; }

    public ReportingGroupSettings ReportingGroups { get; set; }

    public Uri HelpPageUri { get; set; }

    public bool DefaultHotkeysEnabled { get; set; }

    /// <summary>
    /// Allows only spaces, ASCII letters, digits and the characters . : _ - anywhere in the name.
    /// The * also lets an empty string match, but the blank check above already rejects that.
    /// </summary>
    [GeneratedRegex(@"^[ A-Za-z0-9.:_-]*$")]
    private static partial Regex AssessmentTitlePattern();

    public override void Validate()
    {
        base.Validate();

        IdentValidator.Validate(ExamIdent, "Exam");

        // The length check runs before the blank check, so a name of 300 spaces reports the length
        // error.
        if (ExamName.Length > 255)
        {
            throw new AppException(AppErrorCode.Validation, "Exam name cannot exceed 255 characters");
        }
        if (string.IsNullOrWhiteSpace(ExamName))
        {
            throw new AppException(AppErrorCode.Validation, "Exam name cannot be empty");
        }
        if (!AssessmentTitlePattern().IsMatch(ExamName))
        {
            throw new AppException(AppErrorCode.Validation, "Exam name contains invalid characters");
        }

        // Width must be 640 to 1920 and height 480 to 1080, both inclusive. The default 1280 by
        // 1024 passes.
        if (DisplayResolution.Width is < 640 or > 1920)
        {
            throw new AppException(AppErrorCode.Validation, "The width of the target view is specified incorrectly");
        }
        if (DisplayResolution.Height is < 480 or > 1080)
        {
            throw new AppException(AppErrorCode.Validation, "The height of the target view is specified incorrectly");
        }
        // Media limits are checked only when set, and against the display height that has just
        // passed its own check.
        if (ImageMaxHeight != null)
        {
            MediaHeightValidator.Validate(ImageMaxHeight.Value, DisplayResolution.Height);
        }
        if (VideoMaxHeight != null)
        {
            MediaHeightValidator.Validate(VideoMaxHeight.Value, DisplayResolution.Height);
        }

        if (TargetPlatform != TargetPlatform.Desktop && IsImageZoom)
        {
            throw new AppException(AppErrorCode.Validation, "Image zooming is only available for the desktop platform");
        }
        // Zoom is allowed only on desktop, so this rule means horizontal alignment also needs the
        // desktop platform.
        if (IsMediaHorizontallyAligned && !IsImageZoom)
        {
            throw new AppException(AppErrorCode.Validation, "Media horizontal alignment is only available for the desktop platform with image zoom enabled");
        }

        if (ThumbnailWidth <= 0)
        {
            throw new AppException(AppErrorCode.Validation, "The thumbnail width is specified incorrectly");
        }

        if (HelpPageUri is null)
        {
            throw new AppException(AppErrorCode.Validation, "The help page URL is not specified");
        }
        // Rejects relative URIs and absolute ones whose host is loopback.
        if (!HelpPageUri.IsAbsoluteUri || HelpPageUri.IsLoopback)
        {
            throw new AppException(AppErrorCode.Validation, "The help page URL must be public");
        }

        ReportingGroups.Validate();
    }

    /// <summary>
    /// Html has no setter, so this constructor is the only place it is assigned.
    /// </summary>
    protected QtiPublishSettings()
    {
        ExamIdent = string.Empty;
        ExamName = string.Empty;
        DisplayResolution = new Resolution(width: 1280, height: 1024);
        ImageMaxHeight = 330;
        VideoMaxHeight = 330;
        Html = new HtmlSettings();
        ThumbnailWidth = 125;
        MediaDeployerPath = string.Empty;
        ReportingGroups = new ReportingGroupSettings();
    }
}
