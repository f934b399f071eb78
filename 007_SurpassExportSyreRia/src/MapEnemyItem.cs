/*
 * Builds enemy item models from API resources. An enemy item set takes its ID and publish ID from
 * its own item, then maps each item of the given item set as a child whose publish ID is the
 * project prefix, "P" and the child's ID. A single enemy item keeps its reference and copies the
 * section-only flag.
 */
using System.Linq;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.SyreRia;

public static class MapEnemyItem
{
    public static EnemyItemSet FromResource(EnemyItemOapiResource enemyItemSetResource, ItemSetOapiResource itemSetResource)
    {
        // For example, reference "12P345" gives project "12"; a reference with no 'P' yields the
        // whole reference.
        string projectId = itemSetResource.Reference.Split('P')[0];

        return new EnemyItemSet
        {
            Id = enemyItemSetResource.Item.Id,
            PublishId = enemyItemSetResource.Item.Reference,
            IsSectionOnly = enemyItemSetResource.IsSectionOnly,
            Children = itemSetResource.Items.Select(x => FromResource(x, projectId)).ToArray()
        };
    }

    public static EnemyItem FromResource(EnemyItemOapiResource resource) =>
        FromResource(resource.Item) with { IsSectionOnly = resource.IsSectionOnly };

    private static EnemyItem FromResource(ItemDescriptionOapiResource resource, string projectId) =>
        FromResource(resource) with { PublishId = $"{projectId}P{resource.Id}" };

    private static EnemyItem FromResource(ItemDescriptionOapiResource resource) => new()
    {
        Id = resource.Id,
        PublishId = resource.Reference
    };
}
