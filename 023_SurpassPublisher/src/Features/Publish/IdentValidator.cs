/*
 * Rejects an identifier with a ValidationFailed AppException when it is blank, longer than 36
 * characters, or contains a character outside the allowed set; area only prefixes the message.
 */
using System.Text.RegularExpressions;

namespace Surpass.Publisher.Features.Publish;

public static partial class IdentValidator
{
    /// <summary>
    /// The trailing * would match an empty string, but Validate's blank check rejects that first.
    /// </summary>
    [GeneratedRegex("^[A-Za-z0-9.:_-]*$")]
    private static partial Regex IdentPattern();

    public static void Validate(string ident, string area)
    {
        if (string.IsNullOrWhiteSpace(ident))
            throw new AppException(AppErrorCode.ValidationFailed, $"{area} ident cannot be empty");

        if (ident.Length > 36)
            throw new AppException(AppErrorCode.ValidationFailed, $"{area} ident cannot exceed 36 characters");

        if (!IdentPattern().IsMatch(ident))
            throw new AppException(AppErrorCode.ValidationFailed, $"{area} ident contains invalid characters");
    }
}
