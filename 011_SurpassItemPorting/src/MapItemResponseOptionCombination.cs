/*
 * Converts one API multiple-response combination into an ItemResponseOptionCombination. The mark
 * is kept, and each option is reduced to its Id in the order the options arrive.
 */
using SurpassApiSdk.DataContracts.ItemResponse.Details;
using Surpass.ItemPorting.SurpassApi.Remote.Results;

namespace Surpass.ItemPorting
{
    internal static class MapItemResponseOptionCombination
    {
        public static ItemResponseOptionCombination FromResource(ItemResponseMultipleResponseCombinations resource)
        {
            return new()
            {
                Mark = resource.Mark,
                OptionIds = [.. resource.Options.Select(option => option.Id)],
            };
        }
    }
}
