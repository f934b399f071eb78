/*
 * Builds enemy item records, either for one enemy item or for a whole enemy set whose children
 * come from an item set resource. Every overload starts from the private Id and Reference mapping
 * and then overrides fields with with-expressions.
 */
namespace Surpass.ItemPorting;

public class MapEnemyItem
{
    public static EnemyItemSet FromResource(
        EnemyItemOapiResource enemyItemSetResource,
        ItemSetOapiResource itemSetResource)
    {
        // Takes the text before the first 'P' in the set's reference; for example, "12P345" gives
        // "12". Each child then gets the PublishId "12P" followed by its own Id instead of its
        // Reference. A reference with no 'P' is used whole.
        var projectId = itemSetResource.Reference.Split('P')[0];

        return new EnemyItemSet
        {
            Id = enemyItemSetResource.Item.Id,
            PublishId = enemyItemSetResource.Item.Reference,
            IsSectionOnly = enemyItemSetResource.IsSectionOnly,
            Children = itemSetResource.Items
                .Select(x => FromResource(x, projectId))
                .ToArray(),
        };
    }

    public static EnemyItem FromResource(EnemyItemOapiResource resource)
    {
        return FromResource(resource.Item) with
        {
            IsSectionOnly = resource.IsSectionOnly,
        };
    }

    private static EnemyItem FromResource(
        ItemDescriptionOapiResource resource,
        string projectId)
    {
        return FromResource(resource) with
        {
            PublishId = $"{projectId}P{resource.Id}",
        };
    }

    private static EnemyItem FromResource(ItemDescriptionOapiResource resource)
    {
        return new EnemyItem
        {
            Id = resource.Id,
            PublishId = resource.Reference,
        };
    }
}
