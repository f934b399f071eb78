namespace Surpass.Import;

/// <summary>
/// One result per item that was sent for import, in import order.
/// </summary>
public record ImportResult(IEnumerable<ItemImportResult> Report);
