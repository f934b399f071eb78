/*
 * Generated regexes that accept whole strings drawn from fixed character sets, the empty string
 * included.
 */
using System.Text.RegularExpressions;

namespace Surpass.Publisher;

public static partial class ValidationRegexDefinition
{
    [GeneratedRegex(@"^[A-Za-z\d.\-_:]*$")]
    public static partial Regex KeyRegex();


    /// <summary>
    /// Same as KeyRegex but also allows spaces.
    /// </summary>
    [GeneratedRegex(@"^[A-Za-z\d.\-_: ]*$")]
    public static partial Regex TitleRegex();


    /// <summary>
    /// Same character set as KeyRegex, listed in another order.
    /// </summary>
    [GeneratedRegex("^[-.:A-Z_a-z\\d]*$")]
    public static partial Regex SectionTitleRegex();
}
