namespace System;

/// <summary>
///     Contains extension methods for strings.
/// </summary>
public static class StringExtensions
{
    /// <summary>
    ///     Creates a new string with the first char lowercase.
    /// </summary>
    /// <param name="str">The string to use as base. Returns this string if it is null or empty.</param>
    /// <returns>A new string</returns>
    public static string? ToLowerFirstChar(this string? str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return str;
        }

        var first = char.ToLower(str[0]);
        // Only the first char changes: "HTMLText" becomes "hTMLText". A one-char string works
        // because str[1..] is empty.
        return $"{first}{str[1..]}";
    }
}
