namespace Surpass.Export.SyreRia;

/// <summary>
/// Exports a test as a SyreRia QTI package: the assessment and items documents, the project file,
/// the driver configuration and the media.
/// </summary>
public interface ISyreRiaTestExporter
{
    Task<ExportResult> ExportAsync(BasicTest test, ExportSettings settings, CancellationToken cancellationToken = default);

    Task<ExportResult> ExportAsync(AdaptiveTest test, ExportSettings settings, CancellationToken cancellationToken = default);
}
