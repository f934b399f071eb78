/*
 * Adds the multiple response settings to a question whose shared fields are already filled. The
 * values come from the item's single multiple response entry, and Single throws unless there is
 * exactly one.
 */
using SurpassApiSdk.DataContracts.Item.Details.Items;
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Export.SyreRia
{
	internal class MapMultipleResponseQuestion
	{
		public static MultipleResponseQuestion DetailsFromResource(ItemResource resource, MultipleResponseQuestion target, Dictionary<long, MediaMetadata> mediaMetadata)
		{
			var qF = resource.MultipleResponseQuestions.Single();
			// The nullable flags AddLabelsToOptions and PartialMarks become false when null.
			// MaxSelections and ExclusiveOptionEnabled are copied unchanged.
			return target with
			{
				Randomise = qF.Randomise,
				Options = qF.OptionList.Options.Select(x => MapItemOption.FromResource(x, mediaMetadata)).ToArray(),
				AnswerWidthRatio = qF.AnswerWidthRatio != null ? MapAnswerWidthRatio.FromKey(qF.AnswerWidthRatio.Value) : null,
				TableOptionsHtml = qF.TableOptionsHtml,
				AddLabelsToOptions = qF.AddLabelsToOptions is true,
				PartialMarks = qF.PartialMarks is true,
				MaxSelections = qF.MaxSelections,
				ExclusiveOptionEnabled = qF.ExclusiveOptionEnabled
			};
		}
	}
}
