/*
 * Maps an item option by copying its scalar fields. Assistive media is mapped only when present,
 * and each answer column goes through MapMultimediaComponent with the shared metadata dictionary,
 * which must hold every media id those columns use.
 */
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.ItemPorting;

internal class MapItemOption
{
    public static ItemOption FromResource(ItemOptionResource resource, Dictionary<long, MediaMetadata> mediaMetadata)
    {
        return new ItemOption
        {
            Id = resource.Id,
            Label = resource.Label,
            Correct = resource.Correct,
            ExclusiveOption = resource.ExclusiveOption,
            RationaleText = resource.RationaleText,
            AssistiveMedia = resource.AssistiveMedia != null ? MapAssistiveMedia.FromResource(resource.AssistiveMedia) : null,
            AnswerColumns = resource.AnswerColumns.Select(x => MapMultimediaComponent.FromResource(x, mediaMetadata)).ToArray()
        };
    }
}
