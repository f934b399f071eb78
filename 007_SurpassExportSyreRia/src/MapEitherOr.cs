/*
 * Copies the either-or settings onto a question whose shared fields are already filled, using a
 * with-copy of the target. Single throws unless the item holds exactly one either-or entry. Each
 * option is mapped with the shared media metadata, and a null width ratio stays null.
 */
using SurpassApiSdk.DataContracts.Item.Details.Items;
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Export.SyreRia
{
	internal class MapEitherOr
	{
		public static EitherOrQuestion DetailsFromResource(ItemResource resource, EitherOrQuestion target, Dictionary<long, MediaMetadata> mediaMetadata)
		{
			var eitherOr = resource.EitherOrQuestions.Single();
			return target with
			{
				Randomise = eitherOr.Randomise,
				Options = eitherOr.OptionList.Options.Select(x => MapItemOption.FromResource(x, mediaMetadata)).ToArray(),
				AnswerWidthRatio = eitherOr.AnswerWidthRatio != null ? MapAnswerWidthRatio.FromKey(eitherOr.AnswerWidthRatio.Value) : null,
			};
		}
	}
}
