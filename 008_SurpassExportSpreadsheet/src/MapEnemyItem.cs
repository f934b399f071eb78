using System.Linq;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.Spreadsheet;

public static class MapEnemyItem
{
    public static EnemyItemSet FromResource(EnemyItemOapiResource enemyItemSetResource, ItemSetOapiResource itemSetResource)
    {
        // The project id is the part of the item set's Reference before the first 'P'; "12P345"
        // gives "12". A Reference with no 'P' is used whole.
        var projectId = itemSetResource.Reference.Split('P')[0];

        return new EnemyItemSet
        {
            Id = enemyItemSetResource.Item.Id,
            PublishId = enemyItemSetResource.Item.Reference,
            IsSectionOnly = enemyItemSetResource.IsSectionOnly,
            Children = itemSetResource.Items.Select(x => FromResource(x, projectId)).ToArray()
        };
    }

    public static EnemyItem FromResource(EnemyItemOapiResource resource)
    {
        // Only IsSectionOnly comes from the enemy wrapper; Id and PublishId come from the nested
        // item description.
        return FromResource(resource.Item) with {IsSectionOnly = resource.IsSectionOnly};
    }

    /// <summary>
    /// This mapping method is specifically used for EnemyItems associated with ItemSets, because the ItemDescriptions
    /// from ItemSetOapiResource do not have the ProjectId in the Reference, they only return the same value as the
    /// associated ItemId.
    /// </summary>
    private static EnemyItem FromResource(ItemDescriptionOapiResource resource, string projectId)
    {
        // Rebuilds the published id from its parts: project "12" and item Id 345 give "12P345".
        return FromResource(resource) with {PublishId = $"{projectId}P{resource.Id}"};
    }

    private static EnemyItem FromResource(ItemDescriptionOapiResource resource)
    {
        return new EnemyItem
        {
            Id = resource.Id,
            PublishId = resource.Reference
        };
    }
}
