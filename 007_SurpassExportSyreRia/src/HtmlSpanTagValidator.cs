/*
 * Checks a <span> node and always warns that it will become <font>. It adds a warning when the
 * span has any attributes, and another when its style sets font-family, color or font-size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using JetBrains.Annotations;

namespace Surpass.Export.SyreRia;

[PublicAPI]
public static class HtmlSpanTagValidator
{
    public static IEnumerable<ErrorMessage> Validate(HtmlNode span, string componentName)
    {
        if (span.Name != "span") throw new ArgumentException("Node is not <span> tag.");

        yield return new ErrorMessage(ErrorLevel.Warning,
            $"{componentName}: tag, \"<span>\" is not supported, it will be converted to \"<font>\"");

        if (span.HasAttributes)
            yield return new ErrorMessage(ErrorLevel.Warning,
                $"{componentName}: the attributes of tag \"<span>\" are not supported, they will be suppressed");

        // The property must start the style value or follow a semicolon, with no space after the
        // colon. So "color:red" matches but "color: red" does not.
        var fontStyleRegex = new Regex(@"(?:^|;)(?:font-family|color|font-size):(\w+)(?:;|$)");
        var style = span.Attributes.FirstOrDefault(a => a.Name == "style");
        if (style != null && fontStyleRegex.IsMatch(style.Value))
            yield return new ErrorMessage(ErrorLevel.Warning,
                $"{componentName}: the font styles of \"<span>\" will be converted");
    }
}
