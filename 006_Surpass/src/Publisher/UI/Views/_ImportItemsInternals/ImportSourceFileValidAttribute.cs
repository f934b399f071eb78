/*
 * Validates an import source file path on the import-items view model. Empty paths get
 * RequiredErrorMessage, and other paths are checked by SourceFileValidator, whose AppException
 * message becomes the error.
 */
using System.ComponentModel.DataAnnotations;
using Surpass.Publisher.Features.SpreadsheetImport;

namespace Surpass.Publisher.UI.Views._ImportItemsInternals
{
    [AttributeUsage(
        AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter,
        AllowMultiple = false)]
    public sealed class ImportSourceFileValidAttribute : ValidationAttribute
    {
        public string RequiredErrorMessage { get; set; } = "Source file is required.";

        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            // On any other model the check is skipped, since a null result counts as success in
            // DataAnnotations.
            if (validationContext.ObjectInstance is not ImportItemsViewModel)
                return null;

            var filePath = (string?)value;
            if (string.IsNullOrEmpty(filePath))
                return new ValidationResult(RequiredErrorMessage);

            try
            {
                SourceFileValidator.Validate(filePath);
                return ValidationResult.Success;
            }
            catch (AppException ex)
            {
                return new ValidationResult(ex.Message);
            }
        }
    }
}
