/*
 * Checks HTML text before it is converted. Markup that fails to parse yields a single error, which
 * stops export of that text. Markup that parses yields a warning when it contains images, because
 * those are exported as reference text only.
 */
using HtmlAgilityPack;
using System.Diagnostics.CodeAnalysis;

namespace Surpass.Export.AdobeInDesign;

public class HtmlValidator : IHtmlValidator
{
    public IEnumerable<ErrorMessage> Validate(string html)
    {
        if (string.IsNullOrWhiteSpace(html))
        {
            return [];
        }

        if (!TryParseHtml(html, out var doc))
        {
            return [new(ErrorLevel.Error, "Item failed to export due to unsupported content/characters.")];
        }

        var warnings = new List<ErrorMessage>();

        foreach(var node in doc.DocumentNode.Descendants())
        {
            if (node.NodeType == HtmlNodeType.Element && node.Name.ToLowerInvariant() == "img")
            {
                warnings.Add(new(ErrorLevel.Warning, "Media is not currently supported, so item was exported with media reference text only."));
            }
        }
        
        // Distinct removes repeated image warnings as judged by ErrorMessage equality, so an item
        // with several images may report just one.
        return warnings.Distinct();
    }

    private static bool TryParseHtml(string text, [NotNullWhen(true)] out HtmlDocument? html)
    {
        html = new();
        html.LoadHtml(text);

        // Any HtmlAgilityPack parse error counts as failure, and the out document is set to null
        // to honour the NotNullWhen contract.
        if (html.ParseErrors.Any())
        {
            html = null;
            return false;
        }

        return true;
    }
}
