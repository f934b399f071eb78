namespace Surpass.Export.ExamsHtml;

/// <summary>
/// A node of the exporters' tree, as a parent sees its children.
/// </summary>
internal interface IExporter
{
    object? Source { get; }

    /// <summary>
    /// Null until Export has completed.
    /// </summary>
    HtmlExportResult? ExportResult { get; }

    IEnumerable<ErrorMessage> ValidationLog { get; }

    void ValidateSource();

    void Export();
}
