/*
 * Imports one item using its created dependencies, returning that item's import result.
 */
namespace Surpass.Import;

public interface IItemImporter
{
    Task<ItemImportResult> ImportItemAsync(Item item, CreationDependencies dependencies, CancellationToken ct);
}
