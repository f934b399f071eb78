/*
 * Validates an HTML fragment for export. It parses the string, rejects parse errors and tables
 * that are not at the top level, then checks every element against the allow, convert, suppress
 * and MathML lists, and hands img, font, span, p and table elements to their own validators.
 * Comments found under the document or under a checked element give a warning. Messages are
 * combined lazily, and repeats are removed with Distinct. Checking changes the parsed copy by
 * stripping namespace attributes.
 */
using HtmlAgilityPack;
using System.Diagnostics.CodeAnalysis;

namespace Surpass.ItemPorting.SyreRia;

public class HtmlValidator : IHtmlValidator
{
    private readonly IHtmlImgTagValidator _imgValidator;

    public HtmlValidator(IHtmlImgTagValidator imgValidator)
    {
        _imgValidator = imgValidator;
    }

    private static readonly IEnumerable<string> _allowedHtmlTags = ["b", "em", "font", "i", "p", "s", "strike", "strong", "sub", "sup", "u", "img", "span", "table"];
    private static readonly IEnumerable<string> _suppressedHtmlTags = ["annotation"];
    private static readonly IEnumerable<string> _mathMlTags = [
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
        "declare",
    ];
    private static readonly IEnumerable<string> _convertableHtmlTags = ["br", "ul", "ol", "li", "dl", "dt", "dd", ];

    private static readonly IEnumerable<string> _tableTags = ["tbody", "thead", "tr", "td", "th", "caption"];

    public IEnumerable<ErrorMessage> Validate(string htmlString, TargetPlatform targetPlatform, string componentName)
    {
        if (!TryParseHtml(htmlString, out var html))
        {
            return [new ErrorMessage(ErrorLevel.Error, $"{componentName}: invalid HTML code")];
        }

        // The XPath matches a table below some top-level element, so "<table>..</table>" alone
        // passes, while "<p><table>..</table></p>" fails and stops all other checks.
        if (html.DocumentNode.SelectNodes("/*//table") != null)
        {
            return [new ErrorMessage(ErrorLevel.Error, $"{componentName}: table tags must not be within any other tags in the HTML")];
        }

        var errorMessages = ValidateCommentsAndCDATAChildren(html.DocumentNode, componentName);

        // SelectNodes returns null when there are no elements, such as for plain text, and the
        // loop then runs over an empty list.
        var nodes = html.DocumentNode.SelectNodes("//*")?.ToList();
        foreach (var node in nodes ?? [])
        {
            errorMessages = errorMessages.Concat(Validate(node, targetPlatform, componentName));
        }

        return errorMessages.Distinct();
    }

    private IEnumerable<ErrorMessage> Validate(HtmlNode tag, TargetPlatform targetPlatform, string componentName)
    {
        var isMathMl = _mathMlTags.Contains(tag.Name);
        var isSuppressedTag = _suppressedHtmlTags.Contains(tag.Name);
        var tagUnsupported = !(_allowedHtmlTags.Contains(tag.Name) || isMathMl || isSuppressedTag);
        var tagConvertable = _convertableHtmlTags.Contains(tag.Name);

        // Table parts are skipped entirely, including the comment check.
        if (_tableTags.Contains(tag.Name))
        {
            return [];
        }

        // Convertible tags such as br or ul are outside the allowed lists but pass this check, and
        // they get a conversion note further down.
        if (tagUnsupported && !tagConvertable)
        {
            return [new ErrorMessage(ErrorLevel.Error, $"{componentName}: tag, \"<{tag.Name}>\" is not supported")];
        }

        // annotation is the only suppressed tag; it returns a single warning without any check of
        // its children or attributes.
        if (isSuppressedTag)
        {
            var message1 = new System.Text.StringBuilder($"{componentName}: tag, \"<{tag.Name}>\" is not supported, it will be suppressed");
            if (tag.Name == "annotation")
            {
                message1.Append(". This tag is used for inline comments in Surpass");
            }

            return [new ErrorMessage(ErrorLevel.Warning, message1.ToString())];
        }

        // On Browser, each MathML element returns only this warning; on other platforms MathML
        // falls through and gets only the comment and namespace checks.
        if (isMathMl && targetPlatform == TargetPlatform.Browser)
        {
            return [new ErrorMessage(ErrorLevel.Warning, $"{componentName}: tag, \"<{tag.Name}>\" from MathMl is not supported for Browser Target Platform")];
        }

        var errorMessages = ValidateCommentsAndCDATAChildren(tag, componentName);

        if (tagConvertable)
        {
            errorMessages = errorMessages.Append(new ErrorMessage(ErrorLevel.Message, $"{componentName}: tag, \"<{tag.Name}>\" is not supported, it will be converted"));
        }

        // The namespace attributes are removed here, before the tag-specific validators are
        // called, so any validator that reads attributes afterwards no longer sees them.
        var namespaceAttributes = tag.Attributes.Where(x => x.Name == "xmlns" || x.Name.StartsWith("xmlns:")).ToList();
        if (namespaceAttributes.Any())
        {
            errorMessages = errorMessages.Append(new ErrorMessage(ErrorLevel.Message, $"{componentName}: namespaces will be suppressed"));
            namespaceAttributes.ForEach(x =>
            {
                x.Remove();
            });
        }

        errorMessages = errorMessages.Concat(tag.Name switch
        {
            "img" => _imgValidator.Validate(tag, targetPlatform, componentName),
            "font" => HtmlFontTagValidator.Validate(tag, componentName),
            "span" => HtmlSpanTagValidator.Validate(tag, componentName),
            "p" => HtmlPTagValidator.Validate(tag, targetPlatform, componentName),
            "table" => HtmlTableTagValidator.Validate(tag, componentName),
            _ => errorMessages,
        });

        return errorMessages;
    }

    private static bool TryParseHtml(string text, [MaybeNullWhen(false)] out HtmlDocument? html)
    {
        // Any entry in HtmlAgilityPack's ParseErrors counts as invalid HTML.
        html = new HtmlDocument();
        html.LoadHtml(text);

        if (html.ParseErrors.Any())
        {
            html = null;
            return false;
        }

        return true;
    }

    private static IEnumerable<ErrorMessage> ValidateCommentsAndCDATAChildren(HtmlNode tag, string componentName)
    {
        // Only direct children are checked, so deeper comments are found only under elements that
        // reach this check in Validate.
        if (tag.ChildNodes.Any(x => x.NodeType == HtmlNodeType.Comment))
        {
            yield return new ErrorMessage(ErrorLevel.Warning, $"{componentName}: comments and CDATA will be suppressed");
        }
    }
}
