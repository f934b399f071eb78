using System.Text;
using System.Text.RegularExpressions;
using Surpass.Export.Packaging;

namespace Surpass.Export.ExamsHtml;

/// <summary>
/// A string that holds HTML markup, which is written to the page as it is.
/// </summary>
public record HtmlString(string Value)
{
    public static implicit operator string(HtmlString html) => html.Value;

    public static implicit operator HtmlString(string value) => new(value);

    public override string ToString() => Value;

    /// <summary>
    /// Drops the indentation and the blank lines; the line breaks between the rest stay, so no
    /// two words are joined.
    /// </summary>
    public HtmlString Minify() => Regex.Replace(Value, @"^\s+|[ \t]+$", string.Empty, RegexOptions.Multiline);

    public HtmlString RemoveOuterParagraphIfNoAttributes() => HtmlUtils.RemoveOuterParagraphIfNoAttributes(Value);

    /// <summary>
    /// The markup as a UTF-8 file of the package.
    /// </summary>
    public InMemoryFile AsFileEntry(string relativePath) => new(relativePath, Encoding.UTF8.GetBytes(Value));
}
