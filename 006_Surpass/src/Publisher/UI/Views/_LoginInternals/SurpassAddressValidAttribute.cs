/*
 * Validates a server address string with SurpassAddressValidator and turns its AppException into a
 * validation error with the same message.
 */
using System.ComponentModel.DataAnnotations;
using Surpass.Publisher.Features.Login;

namespace Surpass.Publisher.UI.Views._LoginInternals
{
    [AttributeUsage(
        AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter,
        AllowMultiple = false)]
    public sealed class SurpassAddressValidAttribute : ValidationAttribute
    {
        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            var address = value as string;

            // Null and non-string values pass unchecked here; an empty string still goes to the
            // validator.
            if (address is null)
            {
                return null;
            }

            try
            {
                SurpassAddressValidator.Validate(address);
                return ValidationResult.Success;
            }
            catch (AppException ex)
            {
                return new ValidationResult(ex.Message);
            }
        }
    }
}
