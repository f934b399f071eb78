/*
 * Validates an HTML fragment for export. It parses the string, rejects tables nested inside other
 * elements, then checks every element against lists of allowed, MathML, suppressed, convertible
 * and table-part tags. Elements that pass these gates go to tag-specific validators for img, font,
 * span, p and table; the img validator is injected. Messages from all elements are concatenated
 * and de-duplicated, and namespace attributes are removed from the parsed nodes while checking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using HtmlAgilityPack;
using JetBrains.Annotations;

namespace Surpass.Export.SyreRia;

[PublicAPI]
public class HtmlValidator : IHtmlValidator
{
    private readonly IHtmlImgTagValidator _imgValidator;

    public HtmlValidator(IHtmlImgTagValidator imgValidator)
    {
        _imgValidator = imgValidator;
    }

    public IEnumerable<ErrorMessage> Validate(string htmlString, TargetPlatform targetPlatform, string componentName)
    {
        // Any parse error ends validation with a single error, so no tag checks run on malformed
        // markup.
        if (!TryParseHtml(htmlString, out var htmlDocument))
            return new[] { new ErrorMessage(ErrorLevel.Error, $"{componentName}: invalid HTML code") };

        // The XPath matches a table below any top-level element, so a root-level <table> passes
        // but <p><table> fails. That single error replaces all other checks.
        if (htmlDocument!.DocumentNode.SelectNodes("/*//table") != null)
            return new[] { new ErrorMessage(ErrorLevel.Error, $"{componentName}: table tags must not be within any other tags in the HTML") };

        var errors = ValidateCommentsAndCDATAChildren(htmlDocument.DocumentNode, componentName);

        var nodes = htmlDocument.DocumentNode.SelectNodes("//*")?.ToList();
        
        // SelectNodes returns null when there are no elements, as for plain text. In that case
        // only the top-level comment check applies.
        foreach (var node in nodes ?? Enumerable.Empty<HtmlNode>())
            errors = errors.Concat(Validate(node, targetPlatform, componentName));

        return errors.Distinct();
    }

    private static readonly IEnumerable<string> _allowedHtmlTags = new[]
    {
        "b",
        "em",
        "font",
        "i",
        "p",
        "s",
        "strike",
        "strong",
        "sub",
        "sup",
        "u",
        "img",
        "span",
        "table"
    };

    private static readonly IEnumerable<string> _suppressedHtmlTags = new[]
    {
        "annotation"
    };

    private static readonly IEnumerable<string> _mathMlTags = new[]
    {
        "math",
        "mi",
        "mn",
        "mo",
        "mtext",
        "ms",
        "mspace",
        "mrow",
        "mfrac",
        "msqrt",
        "mroot",
        "menclose",
        "mstyle",
        "merror",
        "mpadded",
        "mphantom",
        "mfenced",
        "msub",
        "msup",
        "msubsup",
        "munder",
        "mover",
        "munderover",
        "mmultiscripts",
        "mtable",
        "mtr",
        "mlabeledtr",
        "mtd",
        "maligngroup",
        "malignmark",
        "maction",
        "ci",
        "csymbol",
        "cn",
        "integers",
        "reals",
        "rationals",
        "naturalnumbers",
        "complexes",
        "primes",
        "exponentiale",
        "imaginaryi",
        "notanumber",
        "true",
        "false",
        "emptyset",
        "pi",
        "eulergamma",
        "infinity",
        "apply",
        "fn",
        "lambda",
        "reln",
        "interval",
        "list",
        "matrix",
        "matrixrow",
        "set",
        "vector",
        "piecewise",
        "semantics",
        "declare"
    };

    private static readonly IEnumerable<string>
        _convertableHtmlTags = new[] { "br", "ul", "ol", "li", "dl", "dt", "dd" };

    private static readonly IEnumerable<string> _tableTags = new[] {"tbody", "thead", "tr", "td", "th", "caption"};
    
    private IEnumerable<ErrorMessage> Validate(HtmlNode tag, TargetPlatform targetPlatform, string componentName)
    {
        var isMathMlTag = _mathMlTags.Contains(tag.Name);
        var isSuppressedTag = _suppressedHtmlTags.Contains(tag.Name);
        var isKnownTag = _allowedHtmlTags.Contains(tag.Name) || isMathMlTag || isSuppressedTag;
        var isConvertableTag = _convertableHtmlTags.Contains(tag.Name);

        // Table parts are skipped before the unknown-tag test, so <tr> or <td> produce no message;
        // the <table> element itself carries the one warning.
        if (_tableTags.Contains(tag.Name)) 
            //removing excess errors about tables, we already know that table will be exported with changes
            return Array.Empty<ErrorMessage>();
        
        // An unknown tag gets one error and none of the further checks, including those for its
        // comments and attributes.
        if (!isKnownTag && !isConvertableTag)
            return new[]
            {
                new ErrorMessage(ErrorLevel.Error,
                    $"{componentName}: tag, \"<{tag.Name}>\" is not supported")
            };

        if (isSuppressedTag)
        {
            var warningMessage = new StringBuilder(
                $"{componentName}: tag, \"<{tag.Name}>\" is not supported, it will be suppressed");
            if (tag.Name == "annotation")
            {
                warningMessage.Append($". This tag is used for inline comments in Surpass");
            }

            return new[]
            {
                new ErrorMessage(ErrorLevel.Error,
                    warningMessage.ToString())
            };
        }
        
        // MathML is accepted only on other target platforms; with Browser, every MathML element
        // gets its own error.
        if (isMathMlTag && targetPlatform == TargetPlatform.Browser)
        {
            return new[]
            {
                new ErrorMessage(ErrorLevel.Error,
                    $"{componentName}: tag, \"<{tag.Name}>\" from MathMl is not supported for Browser Target Platform")
            };
        }

        var errors = ValidateCommentsAndCDATAChildren(tag, componentName);

        if (isConvertableTag)
            errors = errors.Append(new ErrorMessage(ErrorLevel.Warning,
                $"{componentName}: tag, \"<{tag.Name}>\" is not supported, it will be converted"));

        // Removal happens when this method is called, not when the returned sequence is
        // enumerated. So the lazy tag-specific validators below do not see the xmlns attributes.
        var namespaceAttributes = tag.Attributes.Where(x => x.Name == "xmlns" || x.Name.StartsWith("xmlns:")).ToList();
        if (namespaceAttributes.Any())
        {
            errors = errors.Append(new ErrorMessage(ErrorLevel.Warning, 
                $"{componentName}: namespaces will be suppressed"));
            
            namespaceAttributes.ForEach(x => x.Remove());
        }
        
        errors = errors.Concat(tag.Name switch
        {
            "img" => _imgValidator.Validate(tag, targetPlatform, componentName),
            "font" => HtmlFontTagValidator.Validate(tag, componentName),
            "span" => HtmlSpanTagValidator.Validate(tag, componentName),
            "p" => HtmlPTagValidator.Validate(tag, targetPlatform, componentName),
            "table" => HtmlTableTagValidator.Validate(tag, componentName),
            _ => errors
        });

        return errors;
    }

    /// <summary>
    /// Loads the text into a new HtmlAgilityPack document and reports success only when ParseErrors
    /// is empty. On failure, the out value is set to null.
    /// </summary>
    private static bool TryParseHtml(string text, out HtmlDocument? html)
    {
        html = new HtmlDocument();
        html.LoadHtml(text);

        if (!html.ParseErrors.Any()) return true;

        html = null;

        return false;
    }

    /// <summary>
    /// Looks only at direct children, which is why it runs for the document node and again for each
    /// element. The same message can therefore arise from several elements before the final
    /// Distinct.
    /// </summary>
    private static IEnumerable<ErrorMessage> ValidateCommentsAndCDATAChildren(HtmlNode tag, string componentName)
    {
        if (tag.ChildNodes.Any(x => x.NodeType == HtmlNodeType.Comment))
            yield return new ErrorMessage(ErrorLevel.Error,
                $"{componentName}: comments and CDATA will be suppressed");
    }
}
