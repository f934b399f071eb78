/*
 * Strips every character in the U+FB00–U+FB4F block, walking the string by code point and copying
 * the rest into a builder.
 */
using System.Text;

namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// Sanitizes HTML by removing Ligatures Characters.
/// </summary>
public class LigaturesSanitizer : IHtmlSanitizer
{
    public string Process(string input)
    {
        if (string.IsNullOrEmpty(input))
        {
            return input;
        }

        // Processing remains single-pass O(N) with no Regex backtracking risks.
        var sb = new StringBuilder(input.Length);
        
        for (int i = 0; i < input.Length; i++)
        {
            int codePoint = char.ConvertToUtf32(input, i);
            // For a surrogate pair both chars are consumed, since charsProcessed - 1 plus the loop
            // increment skips the low half; a lone surrogate makes char.ConvertToUtf32 throw.
            int charsProcessed = char.IsSurrogatePair(input, i) ? 2 : 1;

            if (!IsInLigatureBlock(codePoint))
            {
                sb.Append(char.ConvertFromUtf32(codePoint));
            }
            i += charsProcessed - 1;
        }

        return sb.ToString();
    }

    private bool IsInLigatureBlock(int codePoint)
    {
        return (codePoint >= 0xFB00 && codePoint <= 0xFB4F);
    }
}
