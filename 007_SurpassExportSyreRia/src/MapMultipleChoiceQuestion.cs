/*
 * Adds the multiple choice settings to a question whose shared fields are already filled. The
 * values come from the item's single multiple choice entry, and Single throws unless there is
 * exactly one.
 */
using SurpassApiSdk.DataContracts.Item.Details.Items;
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Export.SyreRia
{
	internal class MapMultipleChoiceQuestion
	{
		public static MultipleChoiceQuestion DetailsFromResource(ItemResource resource, MultipleChoiceQuestion target, Dictionary<long, MediaMetadata> mediaMetadata)
		{
			var mcq = resource.MultipleChoiceQuestions.Single();
			// A null AddLabelsToOptions becomes false, a null width ratio stays null, and
			// TableOptionsHtml is copied as is.
			return target with
			{
				Randomise = mcq.Randomise,
				Options = mcq.OptionList.Options.Select(x => MapItemOption.FromResource(x, mediaMetadata)).ToArray(),
				AnswerWidthRatio = mcq.AnswerWidthRatio != null ? MapAnswerWidthRatio.FromKey(mcq.AnswerWidthRatio.Value) : null,
				TableOptionsHtml = mcq.TableOptionsHtml,
				AddLabelsToOptions = mcq.AddLabelsToOptions is true
			};
		}
	}
}
