/*
 * A validation attribute that passes a string to SurpassAddressValidator and turns the
 * AppException it throws into a validation error carrying that exception's message.
 */
using System.ComponentModel.DataAnnotations;

namespace Surpass.Publisher.App.UI.LoginView
{
    public sealed class SurpassAddressValidAttribute : ValidationAttribute
    {
        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            // Returning null counts as success, so null and non-string values pass this check and
            // are left to other attributes such as Required.
            if (value is not string url)
                return null;

            try
            {
                SurpassAddressValidator.Validate(url);

                return ValidationResult.Success;
            }
            catch (AppException e)
            {
                return new ValidationResult(e.Message);
            }
        }
    }
}
