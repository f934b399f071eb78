/*
 * Maps a section's items to item results, keeping only items whose parsed Surpass id has a
 * definition. Numbers come from the position before filtering plus one, so if the first item is
 * dropped the second still gets 2.
 */
using SurpassApiSdk.DataContracts.Result;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.ExamsHtml;

internal static class MapTestSectionResult
{
    public static TestSectionResult FromResource(SectionResource resource, IDictionary<long, ItemOapiResource> itemsById)
    {
        return new TestSectionResult()
        {
            Id = resource.Id,
            Name = resource.Name,
            Items = resource.Items
                .Select((Item, Index) => (ItemId: SurpassId.Parse(Item.SurpassReference).Id, Item, Index))
                .Where(x => itemsById.ContainsKey(x.ItemId))
                .Select(x => MapItemResult.FromResource(x.Item, itemsById[x.ItemId], x.Index + 1))
                .ToArray()
        };
    }
}
