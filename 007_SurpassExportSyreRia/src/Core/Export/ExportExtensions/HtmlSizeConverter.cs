/*
 * Splits a size string into a number and a unit, then converts it to points or to a character
 * count.
 */
using System.Text.RegularExpressions;

namespace Surpass.Export.SyreRia.Core.Export.ExportExtensions;

public static partial class HtmlSizeConverter
{
    public static bool TryConvertToPoints(string size, out double sizePt)
    {
        var match = SizePattern().Match(size);
        if (!match.Success || !double.TryParse(match.Groups[1].Value, out var sizeValue))
        {
            sizePt = 0;
            return false;
        }
        
        // Group 1 is the number and group 2 the unit: 16px gives 12, 1.5em gives 18, 12pt stays
        // 12. A bare 12 or 50% returns false.
        switch (match.Groups[2].Value.ToLowerInvariant())
        {
            case "pt":
                sizePt = sizeValue;
                return true;
            case "px":
                sizePt = Math.Round(sizeValue * 0.75, 2);
                return true;
            case "em":
                sizePt = Math.Round(sizeValue * 12, 2);
                return true;
            default:
                sizePt = 0;
                return false;
        }
    }

    public static bool TryConvertToCharacters(string size, out int sizeChr)
    {
        var match = SizePattern().Match(size);
        if (!match.Success || !double.TryParse(match.Groups[1].Value, out var sizeValue))
        {
            sizeChr = 0;
            return false;
        }

        // Only Pt units supported yet
        if (match.Groups[2].Value.ToLowerInvariant() == "pt")
        {
            // Six characters per point, so 10pt gives 60 and 2.5pt gives 15.
            sizeChr = (int)Math.Round(sizeValue * 6, 0);
            return true;
        }

        sizeChr = 0;
        return false;
    }

    /// <summary>
    /// The match is not anchored, so the first number found is used. A space right after the number
    /// counts as the unit, so "12 pt" is rejected.
    /// </summary>
    [GeneratedRegex(@"([-\d.]+)(\s|$|\w+|\%+)")]
    private static partial Regex SizePattern();
}
