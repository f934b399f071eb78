using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Import;

/// <summary>
/// Fills the fields of a create request that belong to one item type.
/// </summary>
public interface IItemModelStrategy
{
    bool CanHandle(Item item);

    void Map(Item item, ItemInputResource target);
}
