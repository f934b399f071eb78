/*
 * Validates the anonymisation CSV path on the export-exams view model. A non-empty value is
 * required only when the selected candidate details style is fully anonymous.
 */
using System.ComponentModel.DataAnnotations;
using Surpass.Publisher.Features.ScriptsHtmlExport;

namespace Surpass.Publisher.UI.Views._ExportExamsInternals
{
    [AttributeUsage(
        AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter,
        AllowMultiple = false)]
    public class AnonymisationCsvRequiredAttribute : ValidationAttribute
    {
        public AnonymisationCsvRequiredAttribute()
        {
            ErrorMessage = "Anonymisation .csv file is required";
        }

        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            // The validated object is cast directly, so applying this attribute to a property of
            // any other type throws InvalidCastException instead of returning a result.
            var instance = (ExportExamsViewModel)validationContext.ObjectInstance;
            var anonymCsv = (string?)value;

            if (instance.SelectedCandidateDetailsStyle.Value == CandidateDetailsStyle.FullyAnonymous
                && string.IsNullOrEmpty(anonymCsv))
            {
                return new ValidationResult(ErrorMessage);
            }

            return ValidationResult.Success;
        }
    }
}
