/*
 * An immutable snapshot of export progress: an overall status, a status and percent for fetching
 * and for packaging, and a failure flag.
 */
using Surpass.ItemPorting.LawSchoolsHtml;

namespace Surpass.Publisher.Features.LawSchoolHtmlExport;

public record ExportProgress()
{
    public ProcessStatus Exporting { get; init; }

    public ProcessStatus Fetching { get; init; }
    public int FetchingPercent { get; init; }

    public ProcessStatus Packaging { get; init; }
    public int PackagingPercent { get; init; }

    public bool ExportFailed { get; init; }
}
