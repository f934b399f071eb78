/*
 * Validates a reporting-group Ident by allowing only letters A-Z and a-z, digits, dash, full stop,
 * colon and underscore, and fails with the attribute's own ErrorMessage otherwise.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

/// <remarks>
/// Check allowable characters for Ident:
///     https://archive.imsglobal.org/content/qti-data-services/api/xml/idTypes.xsd.xml
///     https://portal.1edtech.org/lists/Public%20List%20of%20Resources/DispForm.aspx?ID=751
///     https://www.imsglobal.org/qti-data-binding
///     https://archive.imsglobal.org/xmldata/v1p0/base/imsqtiasi_v1p0.html#1340119
///     https://learning.acrobatiq.com <- use this tool to check whether your Ident is valid
/// </remarks>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
public sealed partial class ReportingGroupIdentSupportedCharactersOnlyAttribute : ValidationAttribute
{
    protected override ValidationResult? IsValid(object? value, ValidationContext context)
    {
        // Null and non-string values become empty, and the pattern's star accepts an empty string,
        // so emptiness is left to a Required check; for example "Q1.a-b" passes while "Q 1" fails
        // on the space.
        var input = value as string ?? "";
        return SupportedCharactersOnly().IsMatch(input) ? ValidationResult.Success : new ValidationResult(ErrorMessage!);
    }

    [GeneratedRegex("^[-.:A-Z_a-z\\d]*$")]
    private static partial Regex SupportedCharactersOnly();
}
