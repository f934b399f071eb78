/*
 * Validation attribute for the media height limit on AdvancedSettingsStepModel that applies only
 * while IsMediaHeightLimited is on. It then requires a whole number and lets MediaHeightValidator
 * check that number against the height of the chosen display resolution.
 */
using Surpass.Publisher.App.UI.IO;
using System.ComponentModel.DataAnnotations;
using System.Windows;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti
{
    public sealed class MediaHeightValidAttribute : ValidationAttribute
    {
        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            // Any other object, or a limit that is switched off, counts as valid.
            if (validationContext.ObjectInstance is not AdvancedSettingsStepModel advancedSettingsStepModel || !advancedSettingsStepModel.IsMediaHeightLimited)
            {
                return null;
            }
            
            var text = value?.ToString();
            
            if (string.IsNullOrEmpty(text))
            {
                return new ValidationResult(RequiredErrorMessage);
            }

            // Text such as "12.5" or "abc" fails parsing and gets this message before the range
            // check runs.
            if (!int.TryParse(text, out var height))
            {
                return new ValidationResult("Height must be defined as a number");
            }

            try
            {
                MediaHeightValidator.Validate(height, advancedSettingsStepModel.Settings.DisplayResolution.Height);
                return ValidationResult.Success;
            }
            catch (AppException ex)
            {
                return new ValidationResult(ex.Message);
            }
        }

        public string RequiredErrorMessage { get; set; } = "Media size limitation is required.";
    }
}
