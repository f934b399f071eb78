/*
 * Binds the advanced settings page of QTI publishing directly to the shared settings object.
 * Boolean options write straight through, while the media height limits are edited as text and
 * parsed into nullable integers. Turning the height limit on resets both limits to the default,
 * and turning it off clears them. Turning image zoom off also turns horizontal alignment off.
 */
using System.ComponentModel.DataAnnotations;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti
{
    public class AdvancedSettingsStepModel : StepModel
    {
        /// <summary>
        /// Applied to both the video and image limits whenever the limit is switched back on.
        /// </summary>
        private const string _defaultMediaHeight = "330";
        private string _videoMaxHeight;
        private string _imageMaxHeight;
        /// <summary>
        /// Starts true, but the text fields are seeded from the settings in the constructor rather
        /// than from the default.
        /// </summary>
        private bool _isMediaHeightLimited = true;

        public AdvancedSettingsStepModel(QtiPublishSettings settings) : base(settings, "Advanced Settings", "")
        {
            // If the settings hold no height, ToString on the null value gives an empty text
            // field.
            _videoMaxHeight = settings.VideoMaxHeight.ToString();
            _imageMaxHeight = settings.ImageMaxHeight.ToString();
        }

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
                // The text setters also update Settings, so enabling writes 330 to both limits and
                // disabling writes null.
                if (value)
                {
                    VideoMaxHeight = _defaultMediaHeight;
                    ImageMaxHeight = _defaultMediaHeight;
                }
                else
                {
                    VideoMaxHeight = null;
                    ImageMaxHeight = null;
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
                // The raw text is kept even when it is not a number, so MediaHeightValid can
                // report it. Blank text clears the setting, and unparsable text leaves the
                // previous value; for example, typing "33x" after "330" keeps 330 in Settings.
                SetProperty(ref _videoMaxHeight, value);

                if (string.IsNullOrWhiteSpace(value))
                {
                    Settings.VideoMaxHeight = null;
                    return;
                }

                if (int.TryParse(_videoMaxHeight, out var height))
                {
                    Settings.VideoMaxHeight = height;
                }
            }
        }

        [MediaHeightValid(RequiredErrorMessage = "Image size limitation is required.")]
        public string ImageMaxHeight
        {
            get => _imageMaxHeight;
            set
            {
                // Same rules as VideoMaxHeight: blank text clears the limit and unparsable text
                // keeps the last parsed value.
                SetProperty(ref _imageMaxHeight, value);

                if (string.IsNullOrWhiteSpace(value))
                {
                    Settings.ImageMaxHeight = null;
                    return;
                }

                if (int.TryParse(_imageMaxHeight, out var height))
                {
                    Settings.ImageMaxHeight = height;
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

                // Horizontal alignment is forced off together with zoom; turning zoom back on does
                // not restore it.
                if (value is false)
                {
                    IsMediaHorizontallyAligned = false;
                }
            } 
        }

        /// <summary>
        /// The zoom option is shown only when the target platform is the browser.
        /// </summary>
        public bool IsImageZoomVisible => Settings.TargetPlatform is TargetPlatform.Browser;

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
}
