/*
 * Maps one answer option by copying its scalar fields. Assistive media is mapped only when
 * present, and each answer column is mapped with the shared media metadata.
 */
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Export.SyreRia
{
	internal class MapItemOption
	{
		public static ItemOption FromResource(ItemOptionResource resource, Dictionary<long, MediaMetadata> mediaMetadata)
		{
			return new ItemOption()
			{
				Id = resource.Id,
				Label = resource.Label,
				Correct = resource.Correct,
				ExclusiveOption = resource.ExclusiveOption,
				RationaleText = resource.RationaleText,

				AssistiveMedia = resource.AssistiveMedia != null ? MapAssistiveMedia.FromResource(resource.AssistiveMedia) : null,
				AnswerColumns = resource.AnswerColumns.Select(x => MapMultimediaComponent.FromResource(x, mediaMetadata)).ToArray(),
			};
		}
	}
}
