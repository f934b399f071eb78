/*
 * Throws a validation AppException naming the given area at the first failed check: a blank ident,
 * one longer than 36 characters, or one with a character other than letters, digits, dot, colon,
 * underscore or hyphen.
 */
using System.Text.RegularExpressions;

namespace Surpass.Publisher.Features.Publish;

public static partial class IdentValidator
{
    /// <summary>
    /// The pattern alone would accept an empty string; the whitespace check before it rejects that
    /// case.
    /// </summary>
    [GeneratedRegex(@"^[A-Za-z0-9.:_-]*$")]
    private static partial Regex IdentPattern();

    public static void Validate(string ident, string area)
    {
        if (string.IsNullOrWhiteSpace(ident))
        {
            throw new AppException(AppErrorCode.Validation, $"{area} ident cannot be empty");
        }

        if (ident.Length > 36)
        {
            throw new AppException(AppErrorCode.Validation, $"{area} ident cannot exceed 36 characters");
        }

        if (!IdentPattern().IsMatch(ident))
        {
            throw new AppException(AppErrorCode.Validation, $"{area} ident contains invalid characters");
        }
    }
}
