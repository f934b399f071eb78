/*
 * Parses a size made of a number and a unit and converts it either to points or to a character
 * count. Points take pt as is, px times 0.75 and em times 12, rounded to two decimals; characters
 * take pt only, times 6, rounded to a whole number. Any other unit, or a number that does not
 * parse, returns false with a zero result.
 */
using System.Globalization;
using System.Text.RegularExpressions;

namespace Surpass.Export.SyreRia;

public static partial class HtmlSizeConverter
{
    public static bool TryConvertToPoints(string size, out double sizePt)
    {
        var match = SizePattern().Match(size);
        // The number must parse under the invariant culture; a capture such as "1.2.3" matches the
        // pattern but fails here.
        if (!match.Success || !double.TryParse(match.Groups[1].Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var num))
        {
            sizePt = 0.0;
            return false;
        }

        // Units compare case-insensitively: "13px" gives 9.75 and "1.5em" gives 18, while "100%"
        // or a bare "12" yields a unit that matches no case.
        switch (match.Groups[2].Value.ToLowerInvariant())
        {
            case "pt":
                sizePt = num;
                return true;
            
            case "px":
                sizePt = Math.Round(num * 0.75, 2);
                return true;
            
            case "em":
                sizePt = Math.Round(num * 12, 2);
                return true;

            default:
                sizePt = 0.0;
                return false;
        }
    }

    public static bool TryConvertToCharacters(string size, out int sizeChr)
    {
        var match = SizePattern().Match(size);
        if (!match.Success || !double.TryParse(match.Groups[1].Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var num))
        {
            sizeChr = 0;
            return false;
        }

        if (match.Groups[2].Value.ToLowerInvariant() == "pt")
        {
            // For example, "10pt" gives 60 characters.
            sizeChr = (int)Math.Round(num * 6, 0);
            return true;
        }

        sizeChr = 0;
        return false;
    }

    /// <summary>
    /// The pattern is unanchored, so "size 14pt" matches "14pt"; a space right after the number is
    /// captured as the unit, so "12 px" fails.
    /// </summary>
    [GeneratedRegex(@"([-\d.]+)(\s|$|\w+|\%+)")]
    private static partial Regex SizePattern();
}
