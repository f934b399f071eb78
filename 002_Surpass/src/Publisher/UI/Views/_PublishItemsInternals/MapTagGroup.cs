/*
 * Maps an API tag group to a TagGroup, keeping only the tag values whose item-set flag matches the
 * requested kind.
 */
using Surpass.Api.Oapi.Items;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

internal static class MapTagGroup
{
    /// <summary>
    /// A group with no matching values still keeps its name, and its Values array is empty.
    /// </summary>
    public static TagGroup From(Api.Oapi.Items.TagGroup tagGroup, bool isItemSet) =>
        new()
        {
            Name = tagGroup.Name,
            Values = tagGroup.TagValues
                .Where(x => x.IsItemSetTag == isItemSet)
                .Select(x => x.Value).ToArray()
        };
}
