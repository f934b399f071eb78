/*
 * Copies an answer option's label, correctness, rationale text and content into an API option
 * update resource, used for each MCQ option.
 */
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Import;

internal static class MapItemOptionUpdateResource
{
    public static ItemOptionUpdateResource From(AnswerOption source)
    {
        return new ItemOptionUpdateResource
        {
            Label = source.Label,
            Correct = source.IsCorrect,
            RationaleText = source.RationaleText,
            Text = source.Content,
        };
    }
}
