using ClosedXML.Excel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Surpass.Import.Spreadsheet;

/// <summary>
/// Provides extension methods for retrieving and interpreting string values of an XLCell object as different data types.
/// </summary>
internal static class XLCellExtensions
{
    /// <summary>
    /// Attempts to retrieve the string value from the cell.
    /// </summary>
    /// <param name="cell">The current cell.</param>
    /// <param name="value">The text value from the cell, or null if the cell is empty or the method fails.</param>
    /// <returns><c>true</c> if the cell has a non empty value, <c>false</c> otherwise.</returns>
    public static bool TryGetString(this IXLCell cell, [MaybeNullWhen(false)] out string? value)
    {
        if (cell.IsEmpty())
        {
            value = null;
            return false;
        }

        string? cellValue = cell.GetString();
        
        value = cellValue;

        // handle empty string
        if (cellValue.Trim() == "\"\"")
        {
            value = string.Empty;
        }
        return value != null;
    }

    // try get int value from spreadsheet cell.
    public static bool TryGetInt(this IXLCell cell, [MaybeNullWhen(false)] out int? value)
    {
        if (!cell.TryGetString(out string? cellValue))
        {
            value = null;
            return false;
        }

        // Parsing uses the current culture. Returning false means only an empty cell; non-numeric
        // text throws instead.
        if (!int.TryParse(cellValue, out int parseResult))
        {
            throw new FormatException($"Invalid integer format: '{cellValue}'");
        }

        value = parseResult;

        return value != null;
    }

    /// <summary>
    /// Tries to parse cell value with float number from package.
    /// It supports number formatting with both commas, dots as period delimiter
    /// </summary>
    /// <param name="cell">The current cell.</param>
    /// <param name="value">The parsed float number if the parsing is succeeded, null otherwise</param>
    /// <returns><c>true</c> if parsing succeeds, <c>false</c> otherwise.</returns>
    public static bool TryGetFloat(this IXLCell cell, [MaybeNullWhen(false)] out float? value)
    {
        if (!cell.TryGetString(out string? cellValue))
        {
            value = null;
            return false;
        }

        NumberStyles flags = NumberStyles.Float;

        // support number that uses comma as decimal separator
        var cleanedInput = cellValue.Replace(",", ".");

        if (!float.TryParse(cleanedInput, flags, CultureInfo.InvariantCulture, out float parseResult))
        {
            throw new FormatException($"Invalid decimal format: '{cellValue}'");
        }

        value = parseResult;

        return value != null;
    }

    /// <summary>
    /// Tries to parse a semantic boolean from an Excel XLCell.
    /// Supports values of Task Bank Add-on language.
    /// </summary>
    /// <param name="cell">The current cell.</param>
    /// <param name="value">The parsed boolean value if the parsing is succeeded, false otherwise</param>
    /// <returns><c>true</c> if the cell has been successfully parsed as SemanticBoolean, otherwise <c>false</c>.</returns>
    public static bool TryParseSemanticBoolean(this IXLCell cell, [MaybeNullWhen(false)] out bool value)
    {
        if (!cell.TryGetString(out string? cellValue))
        {
            value = false;
            return false;
        }

        // Matching is case-insensitive but exact, so "Y", "true" or an explicit empty string
        // throw; only an empty cell returns false.
        value = cellValue?.ToLower() switch
        {
            "yes" => true,
            "no" => false,
            _ => throw new FormatException($"Cannot parse '{cellValue}' as boolean.")
        };

        return true;
    }
}
