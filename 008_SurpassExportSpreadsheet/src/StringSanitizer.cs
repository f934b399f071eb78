using System.Text;

namespace Surpass.Export.Spreadsheet;

public class StringSanitizer
{
    /// <summary>
    /// Removes unsupported characters from the input string.
    /// </summary>
    /// <param name="input">The input string.</param>
    /// <returns>The input string with unsupported characters removed.</returns>
    public static string RemoveUnsupportedCharacters(string? input)
    {
        // Null and empty input are returned as they are.
        if (string.IsNullOrEmpty(input))
            return input;

        var result = new StringBuilder(input.Length);
        for (var i = 0; i < input.Length;)
        {
            // Walks by code point so that a surrogate pair is tested and kept or dropped as a
            // whole. A lone surrogate is given the code point -1 and so is dropped.
            var charCount = char.IsSurrogatePair(input, i) ? 2 : 1;
            var codePoint = CodePointAt(input, i, charCount);
            if (IsSupportedCharacter(codePoint)) result.Append(char.ConvertFromUtf32(codePoint));
            i += charCount;
        }

        return result.ToString();
    }

    /// <summary>
    /// Checks if the input string contains any unsupported characters.
    /// </summary>
    /// <param name="input">The input string to check.</param>
    /// <returns>True if the input string contains any unsupported characters, false otherwise.</returns>
    public static bool HasUnsupportedCharacters(string input)
    {
        // Uses the same code-point walk and rules as RemoveUnsupportedCharacters, so for any
        // string that passes this check the removal leaves it unchanged.
        for (var i = 0; i < input.Length;)
        {
            var charCount = char.IsSurrogatePair(input, i) ? 2 : 1;
            var codePoint = CodePointAt(input, i, charCount);
            if (!IsSupportedCharacter(codePoint)) return true;
            i += charCount;
        }

        return false;
    }

    /// <summary>
    /// The code point at index i; a lone surrogate gives -1, which no rule supports.
    /// </summary>
    private static int CodePointAt(string input, int i, int charCount) =>
        char.IsSurrogate(input, i) && charCount == 1 ? -1 : char.ConvertToUtf32(input, i);

    /// <summary>
    /// Determines if the given Unicode code point is considered a supported character.
    /// </summary>
    /// <param name="codePoint">The Unicode code point to check.</param>
    /// <returns>True if the code point is a supported character, false otherwise.</returns>
    private static bool IsSupportedCharacter(int codePoint)
    {
        // Tab, line feed and carriage return also fall in this range and are removed.
        if (codePoint <= 0x1F)

            // Control characters
            return false;
        if (codePoint >= 0x7F && codePoint <= 0x9F)

            // DEL and C1 control characters
            return false;

        // Private Use Area
        if (codePoint is >= 0xE000 and <= 0xF8FF)
            return false;

        // Non-characters
        if (codePoint is >= 0xFDD0 and <= 0xFDEF)
            return false;

        // Non-characters at the end of each plane
        if ((codePoint & 0xFFFE) == 0xFFFE)
            return false;

        // Emoji & Symbols
        if (codePoint is >= 0x1F300 and <= 0x1FAFF)
            return false;

        // Dingbats
        if (codePoint is >= 0x2700 and <= 0x27BF)
            return false;

        // Miscellaneous Symbols
        if (codePoint is >= 0x2600 and <= 0x26FF)
            return false;

        // Transport and Map Symbols
        if (codePoint is >= 0x1F680 and <= 0x1F6FF)
            return false;

        // Supplemental Symbols and Pictographs
        if (codePoint is >= 0x1F900 and <= 0x1F9FF)
            return false;

        // Chess Symbols
        if (codePoint is >= 0x1FA00 and <= 0x1FA6F)
            return false;

        // Variation Selectors
        if (codePoint is >= 0xFE00 and <= 0xFE0F)
            return false;

        // Tags
        if (codePoint is >= 0xE0000 and <= 0xE007F)
            return false;

        // Regional Indicator Symbols (for flags)
        if (codePoint is >= 0x1F1E6 and <= 0x1F1FF)
            return false;

        // Zero Width Space, Zero Width Non-Joiner, Zero Width Joiner
        if (codePoint is 0x200B or 0x200C or 0x200D)
            return false;

        // Supplementary planes
        if (codePoint >= 0x10000)
            return false;

        // Playing Cards
        if (codePoint is >= 0x1F0A0 and <= 0x1F0FF)
            return false;

        // Musical Symbols
        if (codePoint is >= 0x1D100 and <= 0x1D1FF)
            return false;

        // Every code point at or above 0x10000 is rejected, so the checks for higher ranges that
        // come after the supplementary-plane test can never match. For example, 0x1F0A1 is already
        // rejected by the emoji range.
        return true;
    }
}
