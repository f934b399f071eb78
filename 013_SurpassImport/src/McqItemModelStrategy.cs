/*
 * Fills the MCQ-specific fields of an item input resource: mark, purpose, seed statistics and one
 * multiple-choice question built from the item's options.
 */
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Item.Details.Items;

namespace Surpass.Import;

public class McqItemModelStrategy : IItemModelStrategy
{
    public bool CanHandle(Item item) => item is McqItem;

    public void Map(Item item, ItemInputResource target)
    {
        // Map relies on CanHandle having matched first; any other item type throws here.
        var source = item as McqItem ?? throw new InvalidCastException("Class can handle only MCQ items");
        target.Mark = source.Mark;
        target.ItemPurpose = MapItemPurposeKey.From(source.ItemPurpose);
        target.SeedPValue = source.SeedPValue;
        target.SeedUsageCount = source.SeedUsageCount;
        // AddLabelsToOptions is true only when every option has a label, which also holds for an
        // empty option list.
        target.MultipleChoiceQuestions =
        [
            new MultipleChoiceItemUpdateResource
            {
                RationaleEnabled = source.ShowRationale,
                Randomise = source.Randomise,
                OptionList = new()
                {
                    Options = [.. source.Options.Select(MapItemOptionUpdateResource.From)],
                },
                AddLabelsToOptions = source.Options.All(x => x.Label != null),
            },
        ];
    }
}
