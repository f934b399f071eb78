using System.Text;

namespace Surpass.ItemPorting.Spreadsheet;

public class StringSanitizer
{
    /// <summary>
    /// Null or empty input is returned unchanged. Other input must not hold an unpaired surrogate,
    /// because char.ConvertToUtf32 throws on one.
    /// </summary>
    public static string RemoveUnsupportedCharacters(string input)
    {
        if (string.IsNullOrEmpty(input))
        {
            return input;
        }

        var stringBuilder = new StringBuilder(input.Length);
        var index = 0;

        while (index < input.Length)
        {
            var codePoint = char.ConvertToUtf32(input, index);
            // A surrogate pair is one code point, so the index moves two chars past it. For
            // example, "a😀" reads 0x61 and then 0x1F600.
            var charLength = char.IsSurrogatePair(input, index) ? 2 : 1;

            if (IsSupportedCharacter(codePoint))
            {
                // ConvertFromUtf32 writes a single char back, since only BMP code points reach
                // this line.
                stringBuilder.Append(char.ConvertFromUtf32(codePoint));
            }

            index += charLength;
        }

        return stringBuilder.ToString();
    }

    /// <summary>
    /// Needs a non-null string. It stops at the first unsupported code point.
    /// </summary>
    public static bool HasUnsupportedCharacters(string input)
    {
        var index = 0;

        while (index < input.Length)
        {
            var codePoint = char.ConvertToUtf32(input, index);
            var charLength = char.IsSurrogatePair(input, index) ? 2 : 1;

            if (!IsSupportedCharacter(codePoint))
            {
                return true;
            }

            index += charLength;
        }

        return false;
    }

    /// <summary>
    /// Every code point above 0xFFFF is rejected by the non-BMP check, whatever the narrower ranges
    /// say.
    /// </summary>
    private static bool IsSupportedCharacter(int codePoint)
    {
        if (codePoint <= 0x1F // Control characters range
            || (codePoint >= 0x7F && codePoint <= 0x9F) // Other control characters
            || (codePoint >= 0xE000 && codePoint <= 0xF8FF) // Private Use Area
            || (codePoint >= 0xFDD0 && codePoint <= 0xFDEF) // Non-characters
            || (codePoint & 0xFFFE) == 0xFFFE // Non-characters
            || (codePoint >= 0x1F300 && codePoint <= 0x1FAFF) // Miscellaneous Symbols and Pictographs
            || (codePoint >= 0x2700 && codePoint <= 0x27BF) // Dingbats
            || (codePoint >= 0x2600 && codePoint <= 0x26FF) // Miscellaneous Symbols
            || (codePoint >= 0x1F680 && codePoint <= 0x1F6FF) // Transport and Map symbols
            || (codePoint >= 0x1F900 && codePoint <= 0x1F9FF) // Supplemental Symbols and Pictographs
            || (codePoint >= 0x1FA00 && codePoint <= 0x1FA6F) // Chess Symbols
            || (codePoint >= 0xFE00 && codePoint <= 0xFE0F) // Variation Selectors
            || (codePoint >= 0xE0000 && codePoint <= 0xE007F) // Tags
            || (codePoint >= 0x1F1E6 && codePoint <= 0x1F1FF) // Regional Indicator Symbols (Flags)
            || codePoint == 0x200B // Zero Width Space
            || codePoint == 0x200C // Zero Width Non-Joiner
            || codePoint == 0x200D // Zero Width Joiner
            || codePoint > 0xFFFF // Non-BMP range (includes smiley faces)
            || (codePoint >= 0x1F0A0 && codePoint <= 0x1F0FF) // Playing Cards
            || (codePoint >= 0x1D100 && codePoint <= 0x1D1FF)) // Musical Symbols
        {
            return false;
        }

        return true;
    }
}
