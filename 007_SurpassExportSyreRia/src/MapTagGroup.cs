/*
 * Maps an OAPI tag group to a TagGroup that holds either only item-set tags or only item tags,
 * mapping each tag value with its optional collection and collection group.
 */
using System.Linq;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.SyreRia;

internal class MapTagGroup
{
    public static TagGroup? FromResource(ItemTagGroupOapiResource resource, bool isItemSet)
    {
        var tagValues = resource.TagValues
            .Where(x => x.IsItemSetTag == isItemSet)
            .Select(FromResource)
            .ToArray();

        // Returns null when no tag value matches isItemSet, so callers never receive empty groups.
        return tagValues.Any() ? new TagGroup { Name = resource.Name, TagValues = tagValues } : null;
    }

    private static TagValue FromResource(TagValueOapiResource tag)
    {
        return new TagValue
        {
            Value = tag.Value,
            Collection = tag.Collection is not null ? FromResource(tag.Collection) : null
        };
    }

    /// <summary>
    /// CollectionGroup is mapped without a null check, so every collection must carry one.
    /// </summary>
    private static TagCollection FromResource(TagCollectionOapiResource collection)
    {
        return new TagCollection
        {
            Id = collection.Id,
            CollectionGroup = FromResource(collection.CollectionGroup)
        };
    }

    private static TagCollectionGroup FromResource(TagCollectionGroupOapiResource collectionGroup)
    {
        return new TagCollectionGroup
        {
            Id = collectionGroup.Id
        };
    }
}
