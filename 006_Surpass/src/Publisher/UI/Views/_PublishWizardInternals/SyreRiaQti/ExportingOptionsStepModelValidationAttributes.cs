/*
 * Provides the validation attributes for the exporting step. Two attributes test exam ident and
 * exam name against whitelists held in source-generated regexes. The third passes a relative path
 * to RelativePathValidator and turns its AppException into a validation error.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple= false)]
public sealed partial class ExamIdentSupportedCharactersOnlyAttribute : ValidationAttribute
{
    public ExamIdentSupportedCharactersOnlyAttribute()
    {
        this.ErrorMessage = $"Exam Ident contains one or more unsupported characters.";
    }

    protected override ValidationResult IsValid(object value, ValidationContext context)
    {
        // Null becomes empty, which the pattern accepts; emptiness is left to the Required
        // attribute.
        string valueString = value as string ?? "";
        if (!SupportedCharactersOnly().IsMatch(valueString))
        {
            return new ValidationResult(this.ErrorMessage);
        }

        return ValidationResult.Success;
    }

    /// <summary>
    /// Letters, digits, dot, hyphen, underscore and colon only; "EX-01:a" passes, while "EX 01"
    /// fails on the space.
    /// </summary>
    [GeneratedRegex("^[A-Za-z\\d.\\-_:]*$")]
    private static partial Regex SupportedCharactersOnly();
}

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
public sealed partial class ExamNameSupportedCharactersOnlyAttribute : ValidationAttribute
{
    public ExamNameSupportedCharactersOnlyAttribute()
    {
        this.ErrorMessage = "Exam Name contains one or more unsupported characters.";
    }
    
    protected override ValidationResult IsValid(object value, ValidationContext context)
    {
        string valueString = (value as string) ?? "";
        if (!SupportedCharactersOnly().IsMatch(valueString))
        {
            return new ValidationResult(this.ErrorMessage);
        }

        return ValidationResult.Success;
    }

    /// <summary>
    /// Same set as the ident pattern plus the space character, so "Final Exam 1" passes.
    /// </summary>
    [GeneratedRegex("^[A-Za-z\\d.\\-_: ]*$")]
    private static partial Regex SupportedCharactersOnly();
}

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple= false)]
public sealed class RelativePathValidAttribute : ValidationAttribute
{
    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        if (value is not string text)
        {
            // A null result counts as success, so non-string values, null included, are not
            // checked.
            return null;
        }

        try
        {
            // Failure is signalled by throwing AppException rather than by a return value.
            RelativePathValidator.Validate(text);

            return ValidationResult.Success;
        }
        catch (AppException e)
        {
            return new ValidationResult(e.Message);
        }
    }
}
