/*
 * Validates the source file path on ImportItemsViewModel. An empty path yields
 * RequiredErrorMessage, and otherwise SourceFileValidator checks the file, with any AppException
 * it throws becoming the validation message.
 */
using Surpass.Publisher.Features.SpreadsheetImport;
using Surpass.Publisher.UI.Views;
using System.ComponentModel.DataAnnotations;

namespace Surpass.Publisher.UI.Views._ImportItemsInternals;

public sealed class ImportSourceFileValidAttribute : ValidationAttribute
{
    public string RequiredErrorMessage { get; set; } = "Source file is required.";


    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        // Returning null counts as success in DataAnnotations, so the check is skipped on other
        // view models.
        if (validationContext.ObjectInstance is not ImportItemsViewModel)
            return null;

        var filePath = (string?)value;

        if (string.IsNullOrEmpty(filePath))
            return new ValidationResult(RequiredErrorMessage);

        try {
            SourceFileValidator.Validate(filePath);
            return ValidationResult.Success;
        } catch (AppException ex) {
            return new ValidationResult(ex.Message);
        }
    }
}
