/*
 * Validation attribute for MediaDeployerPath. It passes the string to RelativePathValidator and
 * turns the AppException thrown on failure into a validation error carrying the exception's
 * message.
 */
using Surpass.Publisher.App.UI.IO;
using System.ComponentModel.DataAnnotations;
using System.Windows;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti
{
    public sealed class RelativePathValidAttribute : ValidationAttribute
    {
        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            // Null and non-string values return null, which equals ValidationResult.Success.
            if (value is not string text)
            {
                return null;
            }

            try
            {
                RelativePathValidator.Validate(text);
                return ValidationResult.Success;
            }
            catch (AppException ex)
            {
                return new ValidationResult(ex.Message);
            }
        }
    }
}
