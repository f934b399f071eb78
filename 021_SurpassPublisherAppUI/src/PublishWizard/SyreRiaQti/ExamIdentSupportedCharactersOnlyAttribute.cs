/*
 * Validation attribute that rejects an exam ident containing any character other than the letters
 * A–Z and a–z, digits, full stop, dash, underscore and colon. ExportingOptionsStepModel applies it
 * to ExamIdent.
 */
using Surpass.Publisher.App.UI.IO;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using System.Windows;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti
{
    public sealed partial class ExamIdentSupportedCharactersOnlyAttribute
        : ValidationAttribute
    {
        public ExamIdentSupportedCharactersOnlyAttribute()
        {
            ErrorMessage = "Exam Ident contains one or more unsupported characters.";
        }

        protected override ValidationResult? IsValid(object? value, ValidationContext context)
        {
            // Null and non-string values are checked as an empty string, which the pattern
            // accepts. A missing value therefore passes here and is left to the Required
            // attribute.
            string text = value as string ?? "";
            if (!SupportedCharactersOnly().IsMatch(text))
            {
                return new ValidationResult(ErrorMessage);
            }

            return ValidationResult.Success;
        }

        [GeneratedRegex("^[A-Za-z\\d.\\-_:]*$")]
        private static partial Regex SupportedCharactersOnly();
    }
}
