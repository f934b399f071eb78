#if NETCOREAPP
using System.Text.RegularExpressions;

namespace Surpass.Publisher.Features.Publish {
    /// <summary>
    /// Represents publishing settings for computer-based assessments that conform to the QTI standard.
    /// </summary>
    public abstract partial record QtiPublishSettings : PublishSettings {
        /// <summary>
        /// Identifier of the exam in which the assessment is used.
        /// </summary>
        public string ExamIdent { get; set; } = string.Empty;
        /// <summary>
        /// Display name of the exam in which the assessment is used.
        /// </summary>
        public string ExamName { get; set; } = string.Empty;
        /// <summary>
        /// Width and height of the target view.
        /// </summary>
        public Resolution DisplayResolution { get; set; } = new(1280, 1024);
        /// <summary>
        /// Maximum height in pixels allocated for displaying images within the question body.
        /// </summary>
        public int? ImageMaxHeight { get; set; } = 330;
        /// <summary>
        /// Maximum height in pixels allocated for displaying videos within the question body.
        /// </summary>
        public int? VideoMaxHeight { get; set; } = 330;
        /// <summary>
        /// Indicates whether zooming in on images within the question body is allowed.
        /// </summary>
        public bool IsImageZoom { get; set; }
        /// <summary>
        /// Indicates whether media (images and videos) within the question body are horizontally aligned when enlarged.
        /// </summary>
        public bool IsMediaHorizontallyAligned { get; set; }
        /// <summary>
        /// Indicates whether videos are automatically repeated upon reaching the end.
        /// </summary>
        public bool AutoLoopVideo { get; set; }
        /// <summary>
        /// Provides extended configuration for managing any content from the HTML item format within the question body.
        /// </summary>
        public HtmlSettings Html { get; } = new();
        /// <summary>
        /// Target platform that will be used for the entire exam.
        /// </summary>
        public TargetPlatform TargetPlatform { get; set; }
        /// <summary>
        /// Width in pixels for thumbnail images used to preview low-resolution photos.
        /// </summary>
        public int ThumbnailWidth { get; set; } = 125;
        /// <summary>
        /// Path to the folder with an executable file intended for downloading high-resolution photos captured by a digital camera.
        /// </summary>
        public string MediaDeployerPath { get; set; } = string.Empty;
        /// <summary>
        /// Names as reporting groups should appear in the results summary and their corresponding item groupings.
        /// </summary>
        public ReportingGroupSettings ReportingGroups { get; set; } = new();
        /// <summary>
        /// URL of the resource containing detailed information about the assessment interface features and instructions on how to use them.
        /// </summary>
        public Uri? HelpPageUri { get; set; }
        /// <summary>
        /// Indicates whether hotkeys are active by default when each assessment starts.
        /// </summary>
        public bool DefaultHotkeysEnabled { get; set; }

        /// <summary>
        /// Regular expression for validating the title of an assessment.
        /// </summary>
        [GeneratedRegex("^[ A-Za-z0-9.:_-]*$")]
        private static partial Regex AssessmentTitlePattern();

        /// <summary>
        /// Throws an exception if the current settings are incorrectly specified.
        /// </summary>
        public override void Validate() {
            base.Validate();
            IdentValidator.Validate(ExamIdent, "Exam");
            if (ExamName.Length > 255) {
                throw new AppException(AppErrorCode.InvalidArgument, "Exam name cannot exceed 255 characters");
            }
            if(string.IsNullOrWhiteSpace(ExamName)) {
                throw new AppException(AppErrorCode.InvalidArgument, "Exam name cannot be empty");
            }
            if(!AssessmentTitlePattern().IsMatch(ExamName)) {
                throw new AppException(AppErrorCode.InvalidArgument, "Exam name contains invalid characters");
            }
            if(DisplayResolution.Width is < 640 or > 1920) {
                throw new AppException(AppErrorCode.InvalidArgument, "The width of the target view is specified incorrectly");
            }
            if(DisplayResolution.Height is < 480 or > 1080) {
                throw new AppException(AppErrorCode.InvalidArgument, "The height of the target view is specified incorrectly");
            }
            if(ImageMaxHeight is not null) {
                MediaHeightValidator.Validate(ImageMaxHeight.Value, DisplayResolution.Height);
            }
            if(VideoMaxHeight is not null) {
                MediaHeightValidator.Validate(VideoMaxHeight.Value, DisplayResolution.Height);
            }
            if(TargetPlatform != TargetPlatform.Desktop && IsImageZoom) {
                throw new AppException(AppErrorCode.InvalidArgument, "Image zooming is only available for the desktop platform");
            }
            if(IsMediaHorizontallyAligned && !IsImageZoom) {
                throw new AppException(AppErrorCode.InvalidArgument, "Media horizontal alignment is only available for the desktop platform with image zoom enabled");
            }
            if(ThumbnailWidth <= 0) {
                throw new AppException(AppErrorCode.InvalidArgument, "The thumbnail width is specified incorrectly");
            }
            if(HelpPageUri is null) {
                throw new AppException(AppErrorCode.InvalidArgument, "The help page URL is not specified");
            }
            if(!HelpPageUri.IsAbsoluteUri || HelpPageUri.IsLoopback) {
                throw new AppException(AppErrorCode.InvalidArgument, "The help page URL must be public");
            }
            ReportingGroups.Validate();
        }
    }
}
#endif
