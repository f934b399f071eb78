/*
 * Holds one exporter's output: HTML markup, stylesheet snippets and packaged file assets.
 */
using Surpass.Export.Packaging;

namespace Surpass.Export.ExamsHtml;

internal record HtmlExportResult(
    HtmlString Html,
    IEnumerable<string> Css,
    IEnumerable<FileEntry> Assets
);
