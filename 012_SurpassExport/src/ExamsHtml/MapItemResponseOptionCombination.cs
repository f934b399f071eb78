/*
 * Turns a scored combination of options into its mark and the ids of its options, in the same
 * order.
 */
using SurpassApiSdk.DataContracts.ItemResponse.Details;
using System.Linq;

namespace Surpass.Export.ExamsHtml;

internal static class MapItemResponseOptionCombination
{
    public static ItemResponseOptionCombination FromResource(ItemResponseMultipleResponseCombinations resource)
        => new ItemResponseOptionCombination
        {
            Mark = resource.Mark,
            OptionIds = resource.Options.Select(option => option.Id).ToArray()
        };
}
