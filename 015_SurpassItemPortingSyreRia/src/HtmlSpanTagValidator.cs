/*
 * Reports how a <span> will be exported. Every span yields a conversion note, any attribute adds a
 * suppression note, and a style naming font-family, color or font-size adds a font-conversion
 * note.
 */
using HtmlAgilityPack;
using System.Text.RegularExpressions;

namespace Surpass.ItemPorting.SyreRia;

public static class HtmlSpanTagValidator
{
    public static IEnumerable<ErrorMessage> Validate(HtmlNode span, string componentName)
    {
        if (span.Name != "span")
        {
            throw new ArgumentException("Node is not <span> tag.");
        }

        yield return new ErrorMessage(ErrorLevel.Message, $"{componentName}: tag, \"<span>\" is not supported, it will be converted to \"<font>\"");

        if (span.HasAttributes)
        {
            yield return new ErrorMessage(ErrorLevel.Message, $"{componentName}: the attributes of tag \"<span>\" are not supported, they will be suppressed");
        }

        // Needs a word-only value right after the colon: "color:red" matches, while "color: red"
        // and "color:#f00" do not.
        var notConvertedStyles = new Regex("(?:^|;)(?:font-family|color|font-size):(\\w+)(?:;|$)");
        var styleAttribute = span.Attributes.FirstOrDefault(a => a.Name == "style");
        if (styleAttribute != null && notConvertedStyles.IsMatch(styleAttribute.Value))
        {
            yield return new ErrorMessage(ErrorLevel.Message, $"{componentName}: the font styles of \"<span>\" will be converted");
        }
    }
}
