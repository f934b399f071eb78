/*
 * Turns an item resource into the matching export question type. DetermineType picks the kind from
 * whichever question collection is non-null, or from the custom item kind. The private generic
 * FromResource then builds the shared item fields through MapItem and adds the marking, feedback
 * and purpose fields. For multiple choice, multiple response, either-or and hotspot items, a
 * detail mapper then copies the type-specific fields onto that result. Unsupported kinds throw
 * NotSupportedException.
 */
using SurpassApiSdk.DataContracts.Item;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.SyreRia
{
	public class MapQuestion
	{
		/// <summary>
		/// Maps one item; the optional item set, enemies and tags pass unchanged into the shared
		/// mapping. The return type is Item, so callers must check the runtime type to reach
		/// question fields. For example, a resource with MultipleChoiceQuestions set returns a
		/// MultipleChoiceQuestion with its options filled.
		/// </summary>
		public static Item FromResource(ItemResource resource, Dictionary<long, MediaMetadata> mediaMetadata, Subject subject, ItemSet? itemSet = null, IEnumerable<EnemyItem>? enemies = null, IEnumerable<ItemTagGroupOapiResource>? tagsResource = null, bool isPacsim = false, bool keepTextStyles = true)
		{
			// When several collections are set, the detection order decides the kind. The detail
			// mappers later call Single on the chosen collection.
			var type = DetermineType(resource);
			switch (type)
			{
				// Each case passes an explicit type argument, which selects the private generic
				// overload below rather than this method.
				case ItemTypeKey.MultipleChoice:
					{
						var question = FromResource<MultipleChoiceQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
						return MapMultipleChoiceQuestion.DetailsFromResource(resource, question, mediaMetadata);
					}

				case ItemTypeKey.MultipleResponse:
					{
						var question = FromResource<MultipleResponseQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
						return MapMultipleResponseQuestion.DetailsFromResource(resource, question, mediaMetadata);
					}

				case ItemTypeKey.EitherOr:
					{
						var question = FromResource<EitherOrQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
						return MapEitherOr.DetailsFromResource(resource, question, mediaMetadata);
					}

				case ItemTypeKey.HotSpot:
					{
						var question = FromResource<HotspotQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
						return MapHotspot.DetailsFromResource(resource, question, mediaMetadata);
					}

				// From this case on, no detail mapper is called, so only the shared item and
				// question fields are filled.
				case ItemTypeKey.DragAndDrop:
					{
						var question = FromResource<DragAndDropQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
						return question;
					}

				case ItemTypeKey.Essay:
					{
						var question = FromResource<EssayQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
						return question;
					}

				case ItemTypeKey.ShortAnswer:
					{
						var question = FromResource<ShortAnswerQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
						return question;
					}

				case ItemTypeKey.NumericalEntry:
					{
						var question = FromResource<NumericalEntryQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
						return question;
					}

				case ItemTypeKey.FillInTheBlank:
					{
						var question = FromResource<FillInTheBlankQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
						return question;
					}

				case ItemTypeKey.SelectFromAList:
					{
						var question = FromResource<SelectFromAListQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
						return question;
					}

				case ItemTypeKey.VoiceCapture:
					{
						var question = FromResource<VoiceCaptureQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
						return question;
					}

				case ItemTypeKey.Likert:
					{
						var question = FromResource<LikertQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
						return question;
					}

				case ItemTypeKey.FileAttach:
					{
						var question = FromResource<FileAttachQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
						return question;
					}

				case ItemTypeKey.MatchingBoxes:
					{
						var question = FromResource<MatchingBoxesQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
						return question;
					}

				case ItemTypeKey.TbsItem:
					{
						var question = FromResource<TbsQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
						return question;
					}

				// A custom item still goes through the question overload, so CustomItem must
				// derive from Question.
				case ItemTypeKey.CustomItem:
					{
						var item = FromResource<CustomItem>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
						return item;
					}
				// Reached for ItemTypeKey.None and for any other key. None means no question
				// collection was set and the kind is not custom.
				default:
					throw new NotSupportedException($"Item with ID {resource.Id} has unsupported type");
			}
		}

		/// <summary>
		/// Builds the shared item fields through MapItem, then adds the question-level fields with
		/// a with-copy of the mapped item.
		/// </summary>
		private static T FromResource<T>(ItemResource resource, Dictionary<long, MediaMetadata> mediaMetadata, Subject subject, ItemSet? itemSet = null, IEnumerable<EnemyItem>? enemies = null, IEnumerable<ItemTagGroupOapiResource>? tagsResource = null, bool isPacsim = false, bool keepTextStyles = true) where T : Question, new()
		{
			// IsSurvey is true only for the survey item kind. Each feedback and the assistive
			// media stay null when the resource has none, and feedback is mapped with the media
			// metadata.
			var question = MapItem.FromResource<T>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles) with
			{
				ItemPurpose = MapItemPurpose.FromKey(resource.ItemPurpose),
				Mark = resource.Mark,
				MarkingType = MapMarkingType.FromKey(resource.MarkingType),
				MarkingSchemeFileId = resource.MarkingSchemeFileId,
				IsSurvey = resource.ItemType == SurpassApiSdk.DataContracts.Item.ItemKind.Survey,
				GeneralFeedback = resource.GeneralFeedback != null ? MapItemFeedback.FromResource(resource.GeneralFeedback, mediaMetadata) : null,
				CorrectFeedback = resource.CorrectFeedback != null ? MapItemFeedback.FromResource(resource.CorrectFeedback, mediaMetadata) : null,
				IncorrectFeedback = resource.IncorrectFeedback != null ? MapItemFeedback.FromResource(resource.IncorrectFeedback, mediaMetadata) : null,
				AssistiveMedia = resource.AssistiveMedia != null ? MapAssistiveMedia.FromResource(resource.AssistiveMedia) : null,
			};
			return question;
		}

		/// <summary>
		/// Returns the kind of the first non-null question collection in the listed order. A
		/// non-null but empty collection still counts, and for the four kinds with detail mappers,
		/// Single then throws.
		/// </summary>
		private static ItemTypeKey DetermineType(ItemResource resource)
		{
			if (resource.MultipleChoiceQuestions != null)
				return ItemTypeKey.MultipleChoice;
			if (resource.MultipleResponseQuestions != null)
				return ItemTypeKey.MultipleResponse;
			if (resource.EitherOrQuestions != null)
				return ItemTypeKey.EitherOr;
			if (resource.HotSpotQuestions != null)
				return ItemTypeKey.HotSpot;
			if (resource.DragAndDropQuestions != null)
				return ItemTypeKey.DragAndDrop;
			if (resource.EssayQuestions != null)
				return ItemTypeKey.Essay;
			if (resource.ShortAnswerQuestions != null)
				return ItemTypeKey.ShortAnswer;
			if (resource.NumericalEntryQuestions != null)
				return ItemTypeKey.NumericalEntry;
			if (resource.FillInTheBlankQuestions != null)
				return ItemTypeKey.FillInTheBlank;
			if (resource.SelectFromAListQuestions != null)
				return ItemTypeKey.SelectFromAList;
			if (resource.VoiceCaptureQuestions != null)
				return ItemTypeKey.VoiceCapture;
			if (resource.LikertQuestions != null)
				return ItemTypeKey.Likert;
			if (resource.FileAttachQuestions != null)
				return ItemTypeKey.FileAttach;
			if (resource.MatchingBoxesQuestions != null)
				return ItemTypeKey.MatchingBoxes;
			if (resource.TbsQuestions != null)
				return ItemTypeKey.TbsItem;
			// The custom kind is checked only after every question collection, so a custom item
			// that also carries essay questions maps as an essay.
			if (resource.ItemType == SurpassApiSdk.DataContracts.Item.ItemKind.Custom)
				return ItemTypeKey.CustomItem;

			// None falls to the default case in FromResource, which throws.
			return ItemTypeKey.None;
		}
	}
}
