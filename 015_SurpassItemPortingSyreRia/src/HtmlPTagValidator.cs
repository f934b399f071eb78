/*
 * Checks the attributes of one <p> element against the subset the export keeps. It yields
 * Message-level notes for attributes or values that will be dropped or converted, and
 * Warning-level notes for cases that only arise when the paragraph will be turned into a flow
 * element. Validate walks the attributes; the tab_stops and style values are split into key/value
 * pairs by one shared regex and checked by the private helpers. Results are lazy, so nothing runs
 * until the caller enumerates them.
 */
using HtmlAgilityPack;
using System.Text.RegularExpressions;

namespace Surpass.ItemPorting.SyreRia;

public static class HtmlPTagValidator
{
    private static readonly string[] _allowedAttributes = ["align", "style", "tab_stops", ];

    private static readonly string[] _alignAllowedValues = ["leading", "trailing", "left", "right", "center", "justify", ];

    private static readonly string[] _tabstopAllowedValues = ["interval", "tabset", "alignment", ];

    private static readonly string[] _tabstopAlignmentAllowedValues = ["left", "right", "center", "decimal", "bar", ];

    private static readonly string[] _styleAllowedValues = ["text-indent", "margin-left", "margin-right", "margin-top", "margin-bottom", "white-space", ];

    private static readonly string[] _styleWhiteSpaceAllowedValues = ["pre-wrap", ];

    private static readonly string[] _styleConvertableValues = ["margin", ];

    /// <summary>
    /// Matches each "key: value" pair that ends in ';' or at the end of the text, with at most one
    /// space after the colon. For example, "margin-left: 10px; white-space: pre-wrap" gives
    /// ("margin-left","10px") and ("white-space","pre-wrap"), and text that does not fit the
    /// pattern produces no pair.
    /// </summary>
    private static readonly Regex _attributeToKeyValue = new("(?:([\\w\\-]+):\\s?([\\-\\d\\w\\s\\%.,]+)(?:;|$))");

    public static IEnumerable<ErrorMessage> Validate(HtmlNode p, TargetPlatform targetPlatform, string componentName)
    {
        // Because the method is an iterator, the throw only happens when the result is first
        // enumerated.
        if (p.Name != "p")
        {
            throw new ArgumentException("Node is not <p> tag.");
        }

        foreach (var attribute in p.Attributes)
        {
            // Conversion applies only to a top-level paragraph, one that is a direct child of the
            // document node and contains an <img> descendant, when exporting to Browser;
            // SelectNodes returns null when nothing matches.
            var pWillBeConvertedToFlow = p.ParentNode.Name == "#document" && targetPlatform == TargetPlatform.Browser && p.SelectNodes(".//img") != null;

            // An unknown attribute gets one note, and its value is not checked further.
            if (!_allowedAttributes.Contains(attribute.Name))
            {
                yield return new ErrorMessage(ErrorLevel.Message, $"{componentName}: the attribute, \"{attribute.Name}\" of tag \"<p>\" is not supported, it will be suppressed");
            }

            if (attribute.Name == "align")
            {
                if (!_alignAllowedValues.Contains(attribute.Value))
                {
                    yield return new ErrorMessage(ErrorLevel.Message, $"{componentName}: the attribute \"align\" of tag, \"<p>\" has an unsupported value, \"{attribute.Value}\", it will be suppressed");
                }

                // justify is in the allowed list, so for a converting paragraph it yields only
                // this warning and not the unsupported-value note.
                if (pWillBeConvertedToFlow && attribute.Value == "justify")
                {
                    yield return new ErrorMessage(ErrorLevel.Warning, $"{componentName}: the \"<p>\" tag with \"<img>\" inside will be converted; the attribute \"align\" has an unsupported value, \"justify\", it will be suppressed");
                }
            }

            if (attribute.Name == "tab_stops")
            {
                // In a converting paragraph the whole tab_stops value is dropped, so its contents
                // are not examined.
                if (pWillBeConvertedToFlow)
                {
                    yield return new ErrorMessage(ErrorLevel.Warning, $"{componentName}: the \"<p>\" tag with \"<img>\" inside will be converted; \"tab_stops\" is an unsupported attribute, it will be suppressed");
                }
                else
                {
                    foreach (var message in ValidateTabstops(attribute.Value, componentName))
                    {
                        yield return message;
                    }
                }
            }

            if (attribute.Name == "style")
            {
                foreach (var message in ValidateStyleAttribute(attribute.Value, pWillBeConvertedToFlow, componentName))
                {
                    yield return message;
                }
            }
        }
    }

    private static IEnumerable<ErrorMessage> ValidateTabstops(string attributeValue, string componentName)
    {
        var keyValuePairs =
            _attributeToKeyValue
                .Matches(attributeValue)
                .Where(x => x.Success)
                .Select(x => (x.Groups[1].Value.Trim(), x.Groups[2].Value.Trim()));

        // Each unknown key adds a warning that quotes the full attribute value, so several bad
        // keys give identical messages, which HtmlValidator later merges with Distinct.
        foreach (var (key, value) in keyValuePairs)
        {
            if (!_tabstopAllowedValues.Contains(key))
            {
                yield return new ErrorMessage(ErrorLevel.Warning, $"{componentName}: the attribute \"tab_stop\" of tag, \"<p>\" has an unsupported value, \"{attributeValue}\", it will be suppressed");
            }

            if (key.Equals("alignment"))
            {
                foreach (var message in ValidateTabstopsAlignment(value, componentName))
                {
                    yield return message;
                }
            }
        }
    }

    private static IEnumerable<ErrorMessage> ValidateTabstopsAlignment(string value, string componentName)
    {
        // For example, "interval: 0.5; alignment: left, middle" arrives here as "left, middle";
        // the trimmed "middle" is not allowed and gives one warning.
        var alignments = value.Split(',');
        foreach (var alignment in alignments)
        {
            if (!_tabstopAlignmentAllowedValues.Contains(alignment.Trim()))
            {
                yield return new ErrorMessage(ErrorLevel.Warning, $"{componentName}: the attribute \"tab_stop\" of tag, \"<p>\" has an unsupported value, \"alignment: {value}\", it will be suppressed");
            }
        }
    }

    private static IEnumerable<ErrorMessage> ValidateStyleAttribute(string attributeValue, bool pWillBeConvertedToFlow, string componentName)
    {
        var keyValuePairs =
            _attributeToKeyValue
                .Matches(attributeValue)
                .Where(x => x.Success)
                .Select(x => (x.Groups[1].Value.Trim(), x.Groups[2].Value.Trim()));

        foreach (var (key, value) in keyValuePairs)
        {
            // margin is accepted only as convertible, so it takes the second branch and not the
            // suppression note.
            if (!_styleAllowedValues.Contains(key) && !_styleConvertableValues.Contains(key))
            {
                yield return new ErrorMessage(ErrorLevel.Message, $"{componentName}: the attribute \"style\" of tag, \"<p>\" has an unsupported value, \"{key}\", it will be suppressed");
            }

            if (_styleConvertableValues.Contains(key))
            {
                yield return new ErrorMessage(ErrorLevel.Message, $"{componentName}: the attribute \"style\" of tag, \"<p>\" has an unsupported value, \"{key}\", it will be converted");
            }

            if (key == "white-space")
            {
                // For a converting paragraph, white-space is dropped whatever its value; otherwise
                // only pre-wrap is accepted.
                if (pWillBeConvertedToFlow)
                {
                    yield return new ErrorMessage(ErrorLevel.Warning, $"{componentName}: the \"<p>\" tag with \"<img>\" inside will be converted; the attribute \"style\" has an unsupported parameter, \"white-space\", it will be suppressed");
                }
                else if (!_styleWhiteSpaceAllowedValues.Contains(value))
                {
                    yield return new ErrorMessage(ErrorLevel.Warning, $"{componentName}: the attribute \"style\" of tag, \"<p>\" has an unsupported value, \"white-space: {value}\", it will be suppressed");
                }
            }

            // Because the pair values are already trimmed, a value such as "-1em" counts as
            // negative, and negative indents are reported only for converting paragraphs.
            if (key == "text-indent" && value.StartsWith('-') && pWillBeConvertedToFlow)
            {
                yield return new ErrorMessage(ErrorLevel.Warning, $"{componentName}: the \"<p>\" tag with \"<img>\" inside will be converted; the attribute \"style\" has an unsupported parameter, \"text-indent\" with a negative value, it will be suppressed");
            }
        }
    }
}
