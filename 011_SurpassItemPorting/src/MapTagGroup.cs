/*
 * Maps a tag group to those tag values whose item-set flag matches the requested one, along with
 * the ids of their collection and collection group. Returns null when no value matches.
 */
namespace Surpass.ItemPorting;

internal class MapTagGroup
{
    /// <summary>
    /// The filter runs before mapping, so a group holding only item-set tags gives null when
    /// isItemSet is false, and the reverse also holds.
    /// </summary>
    public static TagGroup? FromResource(TagGroupOapiResource resource, bool isItemSet)
    {
        var tagValues = resource
            .TagValues
            .Where(x => x.IsItemSetTag == isItemSet)
            .Select(FromResource)
            .ToArray();

        if (!tagValues.Any())
        {
            return null;
        }

        return new TagGroup
        {
            Name = resource.Name,
            TagValues = tagValues
        };
    }

    /// <summary>
    /// The collection is optional, but a collection that is present always has its group mapped.
    /// </summary>
    private static TagValue FromResource(TagValueOapiResource tag)
    {
        return new TagValue
        {
            Value = tag.Value,
            Collection = tag.Collection != null ? FromResource(tag.Collection) : null
        };
    }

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
