/*
 * Converts an API tag group into an export tag group that holds only item set tags or only item
 * tags, together with their nested collection and collection group ids.
 */
using System.Linq;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.Spreadsheet;

internal static class MapTagGroup
{
    public static TagGroup? FromResource(ItemTagGroupOapiResource resource, bool isItemSet)
    {
        // Keeps the tags whose IsItemSetTag equals isItemSet, in their original order.
        var tagValues = resource
            .TagValues.Where(x => x.IsItemSetTag == isItemSet)
            .Select(FromResource)
            .ToArray();

        // Returns null rather than an empty group when no tag matches.
        if (!tagValues.Any())
            return null;

        return new TagGroup { Name = resource.Name, TagValues = tagValues };
    }

    /// <summary>
    /// The collection is mapped only when present, otherwise it is left null.
    /// </summary>
    private static TagValue FromResource(TagValueOapiResource tag) =>
        new()
        {
            Value = tag.Value,
            Collection = tag.Collection != null ? FromResource(tag.Collection) : null
        };

    private static TagCollection FromResource(TagCollectionOapiResource collection) =>
        new()
        {
            Id = collection.Id,
            CollectionGroup = FromResource(collection.CollectionGroup)
        };

    private static TagCollectionGroup FromResource(
        TagCollectionGroupOapiResource collectionGroup
    ) => new() { Id = collectionGroup.Id };
}
