/*
 * Maps one SDK answer option to an export ItemOption, copying its label, correctness, exclusivity
 * and rationale. Assistive media is converted only when present, and each answer column becomes a
 * multimedia component whose media metadata is looked up by id.
 */
using System.Collections.Generic;
using System.Linq;
using SurpassApiSdk.DataContracts.Item.Details;
using SurpassApiSdk.DataContracts.Item.Details.Items;

namespace Surpass.Export.AdobeInDesign;

class MapItemOption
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
            AssistiveMedia = resource.AssistiveMedia != null
                ? MapAssistiveMedia.FromResource(resource.AssistiveMedia)
                : null,
            AnswerColumns = resource.AnswerColumns.Select(x => MapMultimediaComponent.FromResource(x, mediaMetadata)).ToArray()
        };
    }
}
