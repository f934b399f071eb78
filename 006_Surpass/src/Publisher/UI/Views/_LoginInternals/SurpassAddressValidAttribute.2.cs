/*
 * Checks a Surpass address string with SurpassAddressValidator and turns any AppException it
 * throws into a validation error carrying that message.
 */
using Surpass.Publisher.Features.Login;
using System.ComponentModel.DataAnnotations;

namespace Surpass.Publisher.UI.Views._LoginInternals;

public sealed class SurpassAddressValidAttribute : ValidationAttribute
{
    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        // Null or non-string values pass here, because null means success.
        if (value is not string url)
            return null;

        try {
            SurpassAddressValidator.Validate(url);
            return ValidationResult.Success;
        } catch (AppException ex) {
            return new ValidationResult(ex.Message);
        }
    }
}
