/*
 * Validation attribute for ExamName that accepts only the letters A–Z and a–z, digits, full stop,
 * dash, underscore, colon and space. This is the exam ident's character set plus the space.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti
{
    public sealed partial class ExamNameSupportedCharactersOnlyAttribute : ValidationAttribute
    {
        public ExamNameSupportedCharactersOnlyAttribute()
        {
            ErrorMessage = "Exam Name contains one or more unsupported characters.";
        }

        protected override ValidationResult? IsValid(object? value, ValidationContext context)
        {
            // Null becomes an empty string, which matches the pattern, so an empty name is left to
            // Required.
            string text = value as string ?? "";
            if (!SupportedCharactersOnly().IsMatch(text))
            {
                return new ValidationResult(ErrorMessage);
            }

            return ValidationResult.Success;
        }

        [GeneratedRegex("^[A-Za-z\\d.\\-_: ]*$")]
        private static partial Regex SupportedCharactersOnly();
    }
}
