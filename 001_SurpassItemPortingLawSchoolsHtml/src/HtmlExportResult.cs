using Surpass.ItemPorting.Packaging;

namespace Surpass.ItemPorting.LawSchoolsHtml;

internal record HtmlExportResult(
    HtmlString Html,
    IEnumerable<string> Css,
    IEnumerable<FileEntry> Assets
);
