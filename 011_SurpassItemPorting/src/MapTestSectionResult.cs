/*
 * Maps a result section and its items. It keeps only the items whose parsed SurpassReference id is
 * a key of the OAPI item dictionary.
 */
using SurpassApiSdk.DataContracts.Result;
using Surpass.ItemPorting.SurpassApi.Remote.Results;

namespace Surpass.ItemPorting
{
    internal static class MapTestSectionResult
    {
        public static TestSectionResult FromResource(SectionResource resource, IDictionary<long, ItemOapiResource> itemsById)
        {
            // Positions are taken before filtering, so numbers stay 1-based places in the original
            // section. If the second of three items is skipped, the others get 1 and 3.
            return new TestSectionResult
            {
                Id = resource.Id,
                Name = resource.Name,
                Items = [.. resource.Items
                    .Select((Item, Index) => (SurpassId.Parse(Item.SurpassReference).Item2, Item, Index))
                    .Where(x => itemsById.ContainsKey(x.Item1))
                    .Select(x => MapItemResult.FromResource(x.Item2, itemsById[x.Item1], x.Index + 1))],
            };
        }
    }
}
