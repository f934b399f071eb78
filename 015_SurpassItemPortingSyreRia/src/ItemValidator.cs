/*
 * Checks an item before export and collects ErrorMessage warnings and errors instead of throwing.
 * ItemValidator<T> runs the checks shared by all items: publish ID, item-set and question stem
 * components, enemy items, tags, media and source material. QuestionValidator<T> adds settings,
 * feedback, tools and adaptive-test tag checks. The multiple-choice and multiple-response
 * validators extend ItemOptionsQuestionValidator and append their own rules to the base result.
 * Each level runs Distinct on its combined list, so a subclass can repeat what its base already
 * reported without producing duplicates.
 */
using System.Diagnostics.CodeAnalysis;

namespace Surpass.ItemPorting.SyreRia
{
    /// <summary>
    /// Implements the generic interface and the non-generic IItemValidator, so a caller holding
    /// only an Item can still reach the typed checks.
    /// </summary>
    public class ItemValidator<T> : IItemValidator<T>, IItemValidator where T : Item
    {
        private readonly IHtmlValidator _htmlValidator;
        public ItemValidator(IHtmlValidator htmlValidator)
        {
            _htmlValidator = htmlValidator;
        }

        /// <summary>
        /// The pattern match both checks the type and casts; an item of another Item subtype makes
        /// this throw ArgumentOutOfRangeException. The call then goes through the virtual Validate,
        /// so a subclass override still runs on this path.
        /// </summary>
        IEnumerable<ErrorMessage> IItemValidator.Validate(Item item, ExportSettings settings)
        {
            if (item is not T typedItem)
                throw new ArgumentOutOfRangeException(nameof(item));
            return Validate(typedItem, settings);
        }
        /// <summary>
        /// The order of the Concat chain sets the order of the output, and Distinct keeps the first
        /// of any equal messages. The collection-expression spread enumerates the whole lazy chain
        /// here, so every check runs when Validate is called rather than when the result is read.
        /// </summary>
        public virtual IEnumerable<ErrorMessage> Validate(T item, ExportSettings settings)
        {
            return
                [
                    .. ValidatePublishId(item)
                        .Concat(ValidateItemSetAreas(item, settings))
                        .Concat(ValidateQuestionAreas(item, settings))
                        .Concat(ValidateEnemies(item))
                        .Concat(ValidateTags(item))
                        .Concat(ValidateMedias(item, settings))
                        .Concat(ValidateSourceMaterial(item, settings))
                        .Distinct()
                ];
        }


        /// <summary>
        /// Fails only for a null, empty or all-whitespace ID, so an ID such as "A 1" passes.
        /// </summary>
        private static IEnumerable<ErrorMessage> ValidatePublishId(T item)
        {
            if (string.IsNullOrWhiteSpace(item.PublishId))
                yield return new ErrorMessage(ErrorLevel.Error, "PublishId is blank or contains whitespace");
        }
        /// <summary>
        /// With no item set this yields nothing. Otherwise each set stem component is checked under
        /// the label "ItemSet info area", which keeps its messages apart from identical findings in
        /// the question area.
        /// </summary>
        private IEnumerable<ErrorMessage> ValidateItemSetAreas(T item, ExportSettings settings)
        {
            var result = Array.Empty<ErrorMessage>().AsEnumerable();
            if (item.ItemSet == null)
                return result;
            foreach (var itemSetStemComponent in item.ItemSet.StemComponents)
                result = result.Concat(ValidateMultimedia(itemSetStemComponent, settings.TargetPlatform, "ItemSet info area"));
            return result;
        }
        private IEnumerable<ErrorMessage> ValidateQuestionAreas(T item, ExportSettings settings)
        {
            var result = Array.Empty<ErrorMessage>().AsEnumerable();
            foreach (var stemComponent in item.StemComponents)
                result = result.Concat(ValidateMultimedia(stemComponent, settings.TargetPlatform, "Question area"));
            return result;
        }
        
        /// <summary>
        /// Checks the item's own enemies followed by the item set's enemies; a missing set counts
        /// as an empty list. For an enemy set, its ID and each child's ID are checked. For example,
        /// a set with a blank ID and two blank-ID children gives three messages, unless their IDs
        /// make them equal.
        /// </summary>
        private static IEnumerable<ErrorMessage> ValidateEnemies(T item)
        {
            var result = Array.Empty<ErrorMessage>().AsEnumerable();
            foreach (var enemyItem in item.EnemyItems.Concat(item.ItemSet?.EnemyItems ?? Enumerable.Empty<EnemyItem>()))
            {
                result = result.Concat(ValidatePublishId(enemyItem));
                if (enemyItem is EnemyItemSet enemyItemSet)
                    result = result.Concat(enemyItemSet.Children.SelectMany(ValidatePublishId));
            }
            return result;
        }
        /// <summary>
        /// For each group, a blank name is a warning and an empty value list is an error. Each
        /// value is then checked for length and blankness separately. For example, the values ""
        /// and a 300-character string give two warnings.
        /// </summary>
        private static IEnumerable<ErrorMessage> ValidateTags(T item)
        {
            foreach (var group in item.TagGroups)
            {
                if (string.IsNullOrWhiteSpace(group.Name))
                    yield return new ErrorMessage(ErrorLevel.Warning, $"Tags: tag group name is blank or contains whitespace");

                if (!group.TagValues.Any())
                    yield return new ErrorMessage(ErrorLevel.Error, $"Tags: tag group '{group.Name}' does not have any tag values");

                foreach (var tag in group.TagValues)
                {
                    // A value of exactly 256 characters passes; 257 or more gives the warning.
                    if (tag.Value?.Length > 256)
                        yield return new ErrorMessage(ErrorLevel.Warning, $"Tags: tag group '{group.Name}' has tag value which exceeds 256 characters. It will be suppressed");

                    // A null value skips the length check above and is reported here as
                    // blank.
                    if (string.IsNullOrWhiteSpace(tag.Value))
                        yield return new ErrorMessage(ErrorLevel.Warning, $"Tags: tag value for group '{group.Name}' is blank or contains whitespace");
                }
            }
        }
        /// <summary>
        /// The enemy's Id is included in the message, so blank IDs on different enemies stay
        /// separate after Distinct.
        /// </summary>
        private static IEnumerable<ErrorMessage> ValidatePublishId(EnemyItem item)
        {
            if (string.IsNullOrWhiteSpace(item.PublishId))
                yield return new ErrorMessage(ErrorLevel.Error, $"PublishId is blank or contains whitespace for enemy item with ID: {item.Id}");
        }

        /// <summary>
        /// Passes componentName through as the label for any findings from the injected HTML
        /// validator.
        /// </summary>
        protected IEnumerable<ErrorMessage> ValidateHtml(string htmlString, TargetPlatform targetPlatform, string componentName)
        {
            return _htmlValidator.Validate(htmlString, targetPlatform, componentName);
        }
        /// <summary>
        /// Media, Text and MathMl are each optional and skipped when null. Findings come in that
        /// order: the media error, then text HTML, then MathML HTML.
        /// </summary>
        protected IEnumerable<ErrorMessage> ValidateMultimedia(MultimediaComponent component, TargetPlatform targetPlatform, string componentName)
        {
            var media = component.Media;
            var result = Array.Empty<ErrorMessage>().AsEnumerable();
            if (media != null && !IsSupportedMedia(media, targetPlatform, componentName, out var error))
                result = result.Append(error);
            if (component.Text != null)
                result = result.Concat(ValidateHtml(component.Text, targetPlatform, componentName));
            if (component.MathMl != null)
                result = result.Concat(ValidateHtml(component.MathMl, targetPlatform, componentName));
            return result;
        }
        /// <summary>
        /// Uses the shared media loop with the label "Source material".
        /// </summary>
        protected IEnumerable<ErrorMessage> ValidateSourceMaterial(T item, ExportSettings settings)
        {
            return ValidateMedias(item.SourceMaterials, settings.TargetPlatform, "Source material");
        }
        /// <summary>
        /// Same loop over the item's media items, labelled "Medias".
        /// </summary>
        protected IEnumerable<ErrorMessage> ValidateMedias(T item, ExportSettings settings)
        {
            return ValidateMedias(item.MediaItems, settings.TargetPlatform, "Medias");
        }
        /// <summary>
        /// Appends one warning per unsupported media; an empty sequence yields no messages.
        /// </summary>
        protected IEnumerable<ErrorMessage> ValidateMedias(IEnumerable<Media> medias, TargetPlatform targetPlatform, string componentName)
        {
            var result = Array.Empty<ErrorMessage>().AsEnumerable();
            foreach (var media in medias)
            {
                if (!IsSupportedMedia(media, targetPlatform, componentName, out var error))
                    result = result.Append(error);
            }
            return result;
        }
        /// <summary>
        /// Support depends only on the file extension and the target platform, through MediaHelper.
        /// The NotNullWhen(false) attribute lets callers use error without a null check after a
        /// false result.
        /// </summary>
        private static bool IsSupportedMedia(Media media, TargetPlatform targetPlatform, string componentName, [NotNullWhen(false)] out ErrorMessage? error)
        {
            error = null;
            if (!MediaHelper.IsSupportedMedia(media.Metadata.FileExtension, targetPlatform))
                error = new ErrorMessage(ErrorLevel.Warning, $"{componentName}: media with ID {media.Id} is not supported. It will be suppressed");
            return error == null;
        }
    }
    public class MultipleChoiceQuestionValidator : ItemOptionsQuestionValidator<MultipleChoiceQuestion>
    {
        public MultipleChoiceQuestionValidator(IHtmlValidator htmlValidator) : base(htmlValidator)
        {

        }
        /// <summary>
        /// Adds the option and table-layout rules to the base result, then runs Distinct again over
        /// the combined list.
        /// </summary>
        public override IEnumerable<ErrorMessage> Validate(MultipleChoiceQuestion item, ExportSettings settings)
        {
            return
                [
                    .. base.Validate(item, settings)
                        .Concat(ValidateItemOptions(item))
                        .Concat(ValidateItemSettings(item))
                        .Distinct()
                ];
        }

        /// <summary>
        /// Applies only when there are options; the number marked Correct must be exactly one. Four
        /// options with zero or two correct give the error, and no options gives none.
        /// </summary>
        private static IEnumerable<ErrorMessage> ValidateItemOptions(MultipleChoiceQuestion item)
        {
            if(item.Options.Any() && item.Options.Where(x => x.Correct).Count() != 1) 
                yield return new ErrorMessage(ErrorLevel.Error, "Answer area: MCQ item should contain only one correct answer");
        }
        /// <summary>
        /// Any non-empty table HTML is reported as an error.
        /// </summary>
        private static IEnumerable<ErrorMessage> ValidateItemSettings(MultipleChoiceQuestion item)
        {
            if (!string.IsNullOrEmpty(item.TableOptionsHtml))
                yield return new ErrorMessage(ErrorLevel.Error, "Table layout has not been exported");
        }
    }
    public class MultipleResponseQuestionValidator : ItemOptionsQuestionValidator<MultipleResponseQuestion>
    {
        public MultipleResponseQuestionValidator(IHtmlValidator htmlValidator) : base(htmlValidator)
        {
        }

        public override IEnumerable<ErrorMessage> Validate(MultipleResponseQuestion item, ExportSettings settings)
        {
            return
                [
                    .. base.Validate(item, settings)
                        .Concat(ValidateMaxSelectionSetting(item))
                        .Distinct()
                ];
        }

        /// <summary>
        /// A value of 0 or 1 is an error; 2 or more passes.
        /// </summary>
        private static IEnumerable<ErrorMessage> ValidateMaxSelectionSetting(MultipleResponseQuestion item)
        {
            if (item.MaxSelections <= 1)
                yield return new ErrorMessage(ErrorLevel.Error, "Item settings: maximum number of candidate selections must be greater than 1 for MRQs");
        }
    }
    public class QuestionValidator<T> : ItemValidator<T> where T : Question
    {
        public QuestionValidator(IHtmlValidator htmlValidator) : base(htmlValidator)
        { 
        }
        /// <summary>
        /// Base, settings, feedback and tools results are materialised first. Adaptive-tag warnings
        /// are appended only when IsAdaptiveTest is set, and the final Distinct().ToArray() covers
        /// both parts.
        /// </summary>
        public override IEnumerable<ErrorMessage> Validate(T item, ExportSettings settings)
        {
            IEnumerable<ErrorMessage> errors =
                [
                    .. base.Validate(item, settings)
                        .Concat(ValidateItemSettings(item))
                        .Concat(ValidateFeedbacks(item))
                        .Concat(ValidateTools(item))
                ];
            if(settings.IsAdaptiveTest)
                errors = errors.Concat(ValidateAdaptiveTestTags(item));
            return errors.Distinct().ToArray();
        }

        /// <summary>
        /// Each check is independent, so one item can collect all four messages. A mark of -1 warns
        /// and 0 passes.
        /// </summary>
        private static IEnumerable<ErrorMessage> ValidateItemSettings(T item)
        {
            var result = Array.Empty<ErrorMessage>().AsEnumerable();
            var settingsName = "Item settings";
            if (item.ItemPurpose != ItemPurpose.Operational)
                result = result.Append(new ErrorMessage(ErrorLevel.Warning, $"{settingsName}: item purpose has not been exported"));
            if (item.MarkingSchemeFileId.HasValue)
                result = result.Append(new ErrorMessage(ErrorLevel.Warning, $"{settingsName}: marking scheme has not been exported"));
            if (item.MarkingType != MarkingType.None)
                result = result.Append(new ErrorMessage(ErrorLevel.Error, "Human marking has not been exported"));
            if (item.Mark < 0)
                result = result.Append(new ErrorMessage(ErrorLevel.Warning, "Marks cannot be negative"));
            return result;
        }
        /// <summary>
        /// Each feedback that is present gives its own warning, so an item with all three gives
        /// three.
        /// </summary>
        private static IEnumerable<ErrorMessage> ValidateFeedbacks(T item)
        {
            var result = Array.Empty<ErrorMessage>().AsEnumerable();
            if (item.GeneralFeedback != null)
                result = result.Append(new ErrorMessage(ErrorLevel.Warning, "General feedback: feedback export is not supported"));
            if (item.CorrectFeedback != null)
                result = result.Append(new ErrorMessage(ErrorLevel.Warning, "Correct feedback: feedback export is not supported"));
            if (item.IncorrectFeedback != null)
                result = result.Append(new ErrorMessage(ErrorLevel.Warning, "Incorrect feedback: feedback export is not supported"));
            return result;
        }
        private static IEnumerable<ErrorMessage> ValidateTools(T item)
        {
            if (item.Tools.Any())
                yield return new ErrorMessage(ErrorLevel.Warning, "Tools have not been exported");
        }

        /// <summary>
        /// The IRT names are compared with upper-cased group names, while the content-area name is
        /// compared as written.
        /// </summary>
        private static readonly string[] _adaptiveTestRequiredIRTTagGroups = ["IRT_A", "IRT_B", "IRT_C"];
        private static readonly string _adaptiveTestRequiredContentAreaTagGroup = "content_area";
        /// <summary>
        /// The content-area check uses plain string equality, so "Content_Area" does not satisfy
        /// it. The IRT names are upper-cased before Except, so "irt_a" satisfies IRT_A. For
        /// example, groups "content_area" and "irt_b" give warnings for IRT_A and IRT_C only.
        /// </summary>
        private static IEnumerable<ErrorMessage> ValidateAdaptiveTestTags(T item) 
        {
            var tagGroupNames = item.TagGroups.Select(x => x.Name);
            if (!tagGroupNames.Contains(_adaptiveTestRequiredContentAreaTagGroup))
                yield return new ErrorMessage(ErrorLevel.Warning, $"Content area: '{_adaptiveTestRequiredContentAreaTagGroup}' is missing tag value");
            foreach (var missingIrtTagGroup in _adaptiveTestRequiredIRTTagGroups.Except(tagGroupNames.Select(x =>x.ToUpperInvariant())))
                yield return new ErrorMessage(ErrorLevel.Warning, $"IRT tags: '{missingIrtTagGroup}' is missing tag value");
        }
    }
}
