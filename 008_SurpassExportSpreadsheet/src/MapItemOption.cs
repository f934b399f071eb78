/*
 * Maps one answer option, copying its label, correctness, exclusivity and rationale, and mapping
 * its answer columns with the shared media metadata.
 */
using System.Linq;
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Export.Spreadsheet;

internal static class MapItemOption
{
    public static ItemOption FromResource(ItemOptionResource resource, Dictionary<long, MediaMetadata> mediaMetadata)
    {
        // A null AssistiveMedia in the resource stays null, and the answer columns keep their
        // source order.
        return new ItemOption
        {
            Id = resource.Id,
            Label = resource.Label,
            Correct = resource.Correct,
            ExclusiveOption = resource.ExclusiveOption,
            RationaleText = resource.RationaleText,
            AssistiveMedia = resource.AssistiveMedia is null ? null : MapAssistiveMedia.FromResource(resource.AssistiveMedia),
            AnswerColumns = resource.AnswerColumns.Select(x => MapMultimediaComponent.FromResource(x, mediaMetadata)).ToArray()
        };
    }
}
