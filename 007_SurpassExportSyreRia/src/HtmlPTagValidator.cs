/*
 * Checks the attributes of one <p> node. It yields warnings for attributes that will be dropped or
 * converted, and errors for formatting that cannot survive export. Only align, style and tab_stops
 * are accepted; align values, tab_stops pairs and style declarations are then matched against
 * fixed lists. A paragraph directly under the document root that holds an image, with Browser as
 * the target, is treated as converted, which turns several tolerated settings into errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using JetBrains.Annotations;

namespace Surpass.Export.SyreRia;

[PublicAPI]
public static class HtmlPTagValidator
{
    public static IEnumerable<ErrorMessage> Validate(HtmlNode p, TargetPlatform targetPlatform, string componentName)
    {
        // Because this is an iterator, the guard throws when the sequence is first enumerated, not
        // when the method is called.
        if (p.Name != "p") throw new ArgumentException("Node is not <p> tag.");
        
        // A <p> with no attributes yields nothing. The conversion flag depends only on the node
        // and the platform, so it is the same for each attribute. It is true only for a paragraph
        // whose parent is the #document node, with Browser as the target and at least one <img>
        // descendant; SelectNodes returns null when nothing matches.
        foreach (var attribute in p.Attributes)
        {
            //adding a footnote that user has to verify formatting.
            var pWillBeConvertedToFlow = p.ParentNode.Name == "#document"
                                         && targetPlatform == TargetPlatform.Browser
                                         && p.SelectNodes(".//img") != null;

            //attributes validations
            if (!_allowedAttributes.Contains(attribute.Name))
            {
                // An unknown attribute gets only this warning, because none of the name-specific
                // checks below match it.
                yield return new ErrorMessage(ErrorLevel.Warning, $"{componentName}: the attribute, \"{attribute.Name}\" of tag \"<p>\" is not supported, it will be suppressed");
            }

            //align validation
            if (attribute.Name == "align")
            {
                // Values are matched case-sensitively, so "Center" triggers this warning.
                if (!_alignAllowedValues.Contains(attribute.Value))
                {
                    yield return new ErrorMessage(ErrorLevel.Warning, $"{componentName}: the attribute \"align\" of tag, \"<p>\" has an unsupported value, \"{attribute.Value}\", it will be suppressed");
                }

                // justify is accepted in general but not on a converted paragraph, where it gets
                // an error instead.
                if (pWillBeConvertedToFlow && attribute.Value == "justify")
                {
                    yield return new ErrorMessage(ErrorLevel.Error,
                        $"{componentName}: the \"<p>\" tag with \"<img>\" inside will be converted; the attribute \"align\" has an unsupported value, \"{attribute.Value}\", it will be suppressed"
                        );
                }
            }

            //tab_stops validation
            if (attribute.Name == "tab_stops")
            {
                //adding a footnote that user has to verify formatting.
                if (pWillBeConvertedToFlow)
                {
                    // On a converted paragraph, tab stops are rejected outright and their contents
                    // are not parsed.
                    yield return new ErrorMessage(ErrorLevel.Error,
                        $"{componentName}: the \"<p>\" tag with \"<img>\" inside will be converted; \"tab_stops\" is an unsupported attribute, it will be suppressed");
                }
                else
                {
                    foreach (var error in ValidateTabstops(attribute.Value, componentName)) yield return error;
                }
            }

            //style validation
            if (attribute.Name == "style")
            {
                foreach (var error in ValidateStyleAttribute(attribute.Value, pWillBeConvertedToFlow, componentName)) 
                    yield return error;
            }
        }
    }
    
    /// <summary>
    /// Attribute names accepted on &lt;p&gt;; any other attribute is warned about and suppressed.
    /// </summary>
    private static readonly string[] _allowedAttributes =
    [
        "align",
        "style",
        "tab_stops"
    ];
    private static readonly string[] _alignAllowedValues =
    [
        "leading",
        "trailing",
        "left",
        "right",
        "center",
        "justify"
    ];
    private static readonly string[] _tabstopAllowedValues =
    [
        "interval",
        "tabset",
        "alignment"
    ];
    private static readonly string[] _tabstopAlignmentAllowedValues =
    [
        "left",
        "right",
        "center",
        "decimal",
        "bar"
    ];
    
    private static readonly string[] _styleAllowedValues =
    [
        "text-indent",
        "margin-left",
        "margin-right",
        "margin-top",
        "margin-bottom",
        "white-space"
    ];
        
    private static readonly string[] _styleWhiteSpaceAllowedValues = 
    [
        "pre-wrap"
    ];
        
    private static readonly string[] _styleConvertableValues = 
    [
        //margin to margin-left
        "margin"
    ];

    /// <summary>
    /// Extracts key: value pairs ended by a semicolon or the end of the text, allowing one optional
    /// space after the colon. For example, "margin-left: 10px; text-indent:-5px" gives
    /// (margin-left, 10px) and (text-indent, -5px). Keys are word characters and hyphens; values
    /// may include spaces, commas, dots and percent signs.
    /// </summary>
    private static readonly Regex _attributeToKeyValue = new (@"(?:([\w\-]+):\s?([\-\d\w\s\%.,]+)(?:;|$))");
    
    private static IEnumerable<ErrorMessage> ValidateTabstops(string attributeValue, string componentName)
    {
        // Keys and values are trimmed, so spaces captured before a semicolon do not affect the
        // list lookups.
        var attributesKeyValue =
            _attributeToKeyValue.Matches(attributeValue)
                .Where(x => x is { Success: true })
                .Select(x => (
                    Key: x.Groups[1].Value.Trim(),
                    Value: x.Groups[2].Value.Trim()
                    )
                );

        foreach (var (key, value) in attributesKeyValue)
        {
            // Keys must be interval, tabset or alignment. The message quotes the whole attribute
            // value, not just the bad key.
            if (!_tabstopAllowedValues.Contains(key))
            {
                yield return new ErrorMessage(ErrorLevel.Error,
                    $"{componentName}: the attribute \"tab_stop\" of tag, \"<p>\" has an unsupported value, \"{attributeValue}\", it will be suppressed");
            }

            if (key.Equals("alignment"))
            {
                foreach (var error in ValidateTabstopsAlignment(value, componentName)) yield return error;
            }
        }
    }
        
    private static IEnumerable<ErrorMessage> ValidateTabstopsAlignment(string value, string componentName)
    {
        // "left, bar" splits into "left" and " bar", and both are accepted after trimming. "left,
        // top" yields an error for top, and each bad entry yields its own message.
        var alignments = value.Split(',');
        foreach (var alignment in alignments)
        {
            if (!_tabstopAlignmentAllowedValues.Contains(alignment.Trim()))
            {
                yield return new ErrorMessage(ErrorLevel.Error,
                    $"{componentName}: the attribute \"tab_stop\" of tag, \"<p>\" has an unsupported value, \"alignment: {value}\", it will be suppressed");
            }
        }
    }
        
    private static IEnumerable<ErrorMessage> ValidateStyleAttribute(string attributeValue, bool pWillBeConvertedToFlow, string componentName)
    {
        var attributesKeyValue =
            _attributeToKeyValue.Matches(attributeValue)
                .Where(x => x is { Success: true })
                .Select(x => (
                        Key: x.Groups[1].Value.Trim(),
                        Value: x.Groups[2].Value.Trim()
                    )
                );
            
        foreach (var (key, value) in attributesKeyValue)
        {
            //style validation
            if (!_styleAllowedValues.Contains(key) && !_styleConvertableValues.Contains(key))
            {
                yield return new ErrorMessage(ErrorLevel.Warning,
                    $"{componentName}: the attribute \"style\" of tag, \"<p>\" has an unsupported value, \"{key}\", it will be suppressed");
            }

            //style->margin validation
            if (_styleConvertableValues.Contains(key))
            {
                yield return new ErrorMessage(ErrorLevel.Warning,
                    $"{componentName}: the attribute \"style\" of tag, \"<p>\" has an unsupported value, \"{key}\", it will be converted");
            }

            //style->white-space validation
            if (key == "white-space")
            {
                // A converted paragraph rejects white-space whatever its value; otherwise only
                // pre-wrap is accepted.
                if (pWillBeConvertedToFlow == true)
                {
                    yield return new ErrorMessage(ErrorLevel.Error,
                        $"{componentName}: the \"<p>\" tag with \"<img>\" inside will be converted; " +
                        $"the attribute \"style\" has an unsupported parameter, \"white-space\", it will be suppressed");
                }
                else if (!_styleWhiteSpaceAllowedValues.Contains(value))
                {
                    yield return new ErrorMessage(ErrorLevel.Error,
                        $"{componentName}: the attribute \"style\" of tag, \"<p>\" has an unsupported value, \"white-space: {value}\", it will be suppressed");
                }
            }

            //if it is text-indent with a negative value and p will be converted to flow
            if (key == "text-indent" && value.StartsWith('-') && pWillBeConvertedToFlow == true)
            {
                // A negative indent is detected by a leading minus on the trimmed value. On a
                // converted paragraph, text-indent: -5px is an error while 5px passes.
                yield return new ErrorMessage(ErrorLevel.Error,
                    $"{componentName}: the \"<p>\" tag with \"<img>\" inside will be converted; " +
                    $"the attribute \"style\" has an unsupported parameter, \"text-indent\" with a negative value, it will be suppressed");
            }
        }
    }
}
