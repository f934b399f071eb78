/*
 * Checks an HTML img tag for a target platform, naming the component in its messages.
 */
using HtmlAgilityPack;

namespace Surpass.Export.SyreRia;

public interface IHtmlImgTagValidator
{
    IEnumerable<ErrorMessage> Validate(HtmlNode img, TargetPlatform targetPlatform, string componentName);
}
