using System.Text;

namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// Removes control, private-use, non-character, zero-width and emoji/symbol characters.
/// </summary>
public sealed class EmojiSanitizer : IHtmlSanitizer
{
    /// <summary>
    /// Walks by code point so surrogate pairs are tested and copied as one character.
    /// </summary>
    public string Process(string input)
    {
        if (string.IsNullOrEmpty(input))
        {
            return input;
        }

        // Remove Invisible/Emoji Characters
        var sb = new StringBuilder(input.Length);
        
        for (int i = 0; i < input.Length; i++)
        {
            int codePoint = char.ConvertToUtf32(input, i);
            int charsProcessed = char.IsSurrogatePair(input, i) ? 2 : 1;

            if (IsSupportedCharacter(codePoint))
            {
                sb.Append(char.ConvertFromUtf32(codePoint));
            }

            // Together with the loop increment, this moves past both halves of a pair.
            i += charsProcessed - 1;
        }

        return sb.ToString();
    }

    /// <summary>
    /// False means the code point is removed. Tab, LF and CR are removed too, which is why
    /// whitespace normalization must run first. Every code point from 0x10000 upward is removed, so
    /// supplementary-plane letters go along with emoji. The mask test catches any code point whose
    /// low 16 bits are FFFE or FFFF, e.g. 0xFFFF &amp; 0xFFFE = 0xFFFE.
    /// </summary>
    private bool IsSupportedCharacter(int codePoint)
    {
        // 1. Control & Formatting Characters
        if (codePoint <= 0x001F ||                           // C0 Controls (includes Tab, LF, CR)
            (codePoint >= 0x007F && codePoint <= 0x009F) ||  // Delete & C1 Controls
            (codePoint >= 0xE000 && codePoint <= 0xF8FF) ||  // Private Use Area
            (codePoint >= 0xFDD0 && codePoint <= 0xFDEF) ||  // Non-Characters (U+FDD0 to U+FDEF)
            (codePoint >= 0xFE00 && codePoint <= 0xFE0F) ||  // Variation Selectors (VS-16)
            (codePoint & 0xFFFE) == 0xFFFE ||            // Non-Characters (U+FFFE, U+FFFF)

        // 2. Emojis & Symbols (Full Ranges)
            (codePoint >= 0x1F300 && codePoint <= 0x1FAFF) || // Misc Symbols and Pictographs through Symbols & Pictographs Extended-A
            (codePoint >= 0x2600 && codePoint <= 0x26FF) ||   // Misc Symbols
            (codePoint >= 0x2700 && codePoint <= 0x27BF) ||   // Dingbats
            (codePoint >= 0x1F680 && codePoint <= 0x1F6FF) || // Transport & Map Symbols
            (codePoint >= 0x1F900 && codePoint <= 0x1F9FF) || // Supplemental Symbols
            (codePoint >= 0x1FA00 && codePoint <= 0x1FA6F) || // Chess Symbols
            (codePoint >= 0xE0000 && codePoint <= 0xE007F) || // Language Tags
            (codePoint >= 0x1F1E6 && codePoint <= 0x1F1FF) || // Regional Indicators (Flags)
            (codePoint == 0x200B || codePoint == 0x200C || 
                codePoint == 0x200D) ||                       // Zero-Width Space, ZWNJ, ZWJ
            codePoint >= 0x10000 ||                           // Planes 1-16 (Surrogates/High-bit emojis)
            (codePoint >= 0x1F0A0 && codePoint <= 0x1F0FF) || // Playing Cards
            (codePoint >= 0x1D100 && codePoint <= 0x1D1FF))   // Musical Symbols
        {
            return false;
        }

        return true;
    }
}
