namespace Surpass.Export.Spreadsheet;

/// <summary>
///     Offers helper methods for preparing a spreadsheet for export.
/// </summary>
public static class ResponseHelper
{
    /// <summary>
    ///     Converts an index number into a letter.
    /// </summary>
    /// <param name="index">The number to convert into a letter</param>
    /// <returns>The letter</returns>
    public static string GetHeaderName(int index)
    {
        // Index is 1-based. For 28, the first pass gives (27 % 26) = 1 → 'B', leaving (28 - 2) /
        // 26 = 1. The second pass gives 'A', so the result is "AB". Index 26 gives "Z", and zero
        // or a negative index gives "".
        string columnLetter = "";
        decimal colNumber = index;

        while (colNumber > 0)
        {
            decimal modulo = (colNumber - 1) % 26;
            char columnLetterPart = (char)(modulo + 65);
            columnLetter = columnLetterPart + columnLetter;
            // Subtracting modulo + 1 makes the value divisible by 26, so the division is exact.
            colNumber = (colNumber - (modulo + 1)) / 26;
        }

        return columnLetter;
    }
}
