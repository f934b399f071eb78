using System.Text.RegularExpressions;

namespace Surpass.Import.Spreadsheet;

public static class ColumnsValidator
{
    /// <summary>
    /// Checks that ascending positive integer columns exist and return validation strings if they don't.
    /// </summary>
    public static IEnumerable<string> ValidateSequentialNumericColumns(IEnumerable<string> headers, Regex pattern)
    {
        // Returns one message for every index missing between 1 and the highest index found; an
        // empty result means no gaps.
        List<string> validationMessage = new();

        // Extracting answer positions
        var headerIndexes = headers
            .Select(h => pattern.Match(h))
            .Where(m => m.Success)
            .Select(m => int.Parse(m.Groups[1].Value))
            .Distinct()
            .OrderBy(i => i);

        List<int> indexes = headerIndexes.ToList();

        if (!indexes.Any())
            return validationMessage;

        var max = indexes.Max();
        // Ensure the first column exists and we avoid missing columns in-between
        for (int i = 1; i < max; i++)
        {
            if (!indexes.Contains(i))
            {
                validationMessage.Add($"Missing column: '{pattern}' with index '{i}'");
            }
        }

        return validationMessage;
    }

    /// <summary>
    /// Checks that ascending alphabetical columns - optionally force a minimum character - exist and returns validation strings if they don't.
    /// </summary>
    public static IEnumerable<string> ValidateSequentialLetterRegexColumns(
        IEnumerable<string> headers,
        Regex pattern,
        char? forceMin = 'A')
    {
        List<string> validationMessage = new();

        var columnLetters = headers
            .Select(h => pattern.Match(h))
            .Where(m => m.Success)
            .Select(m => m.Groups[1].Value[0])
            .Distinct()
            .OrderBy(c => c);

        List<char> letters = columnLetters.ToList();

        if (!letters.Any())
            return validationMessage;

        // With forceMin 'A' and letters B to D, the range starts at A, so A is reported missing.
        char min = forceMin.HasValue && forceMin.Value < letters.Min()
            ? forceMin.Value
            : letters.Min();

        char max = letters.Max();

        for (char c = min; c < max; c++)
        {
            // Upper-case and lower-case letters span the characters '[' to '`', which are skipped.
            // Mixing "A" and "b" still reports B through Z as missing.
            if (!char.IsLetter(c))
                continue;
            if (!letters.Contains(c))
            {
                validationMessage.Add($"Missing column: '{pattern}' with index '{c}' between '{min}' and '{max}'");
            }
        }

        return validationMessage;
    }
}
