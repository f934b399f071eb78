using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Import;

/// <summary>
/// Builds the server's create request for an item, with the ids of its created folder and media.
/// </summary>
public interface IItemResourceBuilder
{
    ItemInputResource Build(Item item, CreationDependencies dependencies);
}
