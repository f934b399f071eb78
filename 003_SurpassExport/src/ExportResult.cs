using Surpass.Export.Packaging;

namespace Surpass.Export;

/// <summary>
///     Represents the result of exporting items.
/// </summary>
/// <param name="Package">A package containing the exported items.</param>
/// <param name="Report">A report containing information on eventual errors.</param>
public record ExportResult(FilePackage Package, IEnumerable<ItemExportReport> Report);
