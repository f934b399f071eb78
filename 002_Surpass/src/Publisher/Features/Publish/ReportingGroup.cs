/*
 * Describes one reporting group by ident, title and a tag group and value name, and validates only
 * the ident and the title.
 */
using System.Text.RegularExpressions;

namespace Surpass.Publisher.Features.Publish;

public partial record ReportingGroup
{
    public string Ident { get; set; }

    public string Title { get; set; }

    public string TagGroupName { get; set; }

    public string TagValueName { get; set; }

    /// <summary>
    /// Matches a single &lt;, &gt;, double quote or &amp;, so one such character anywhere in the
    /// title fails.
    /// </summary>
    [GeneratedRegex(@"[<>""&]")]
    private static partial Regex TitleForbiddenCharachtersPattern();

    public void Validate()
    {
        IdentValidator.Validate(Ident, "Reporting group");

        // An empty title passes, because only its length and the forbidden characters are checked.
        if (Title.Length > 255)
        {
            throw new AppException(AppErrorCode.Validation, "Reporting group title cannot exceed 255 characters");
        }
        if (TitleForbiddenCharachtersPattern().IsMatch(Title))
        {
            throw new AppException(AppErrorCode.Validation, "Reporting group title contains invalid characters");
        }
    }

    public ReportingGroup()
    {
        Ident = string.Empty;
        Title = string.Empty;
        TagGroupName = string.Empty;
        TagValueName = string.Empty;
    }
}
