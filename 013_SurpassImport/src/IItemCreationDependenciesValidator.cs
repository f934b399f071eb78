namespace Surpass.Import;

/// <summary>
/// Warns about an item's folder or media that were not created before the item.
/// </summary>
public interface IItemCreationDependenciesValidator
{
    IEnumerable<ErrorMessage> Validate(Item item, CreationDependencies dependencies);
}
