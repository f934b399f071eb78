using System.Linq;
using Surpass.ItemPorting.Core.Entities;
using Surpass.ItemPorting.Core.Common;
using System.Collections.Generic;

namespace Surpass.ItemPorting.SyreRia
{
    /// <summary>
    ///     Provides a base class for validating items with options (multiple choice, select choice , drag and drop and order list) in SyreRia export platforms.
    /// </summary>
    /// <typeparam name="T">The type of item being validated. Must be a subclass of OptionsChoiceQuestion.</typeparam>
    public class ItemOptionsQuestionValidator<T> : QuestionValidator<T> where T : OptionsChoiceQuestion
    {
        /// <summary>
        ///     Initializes a new instance of the ItemOptionsQuestionValidator class.
        /// </summary>
        /// <param name="htmlValidator">The HTML validator to use.</param>
        public ItemOptionsQuestionValidator(IHtmlValidator htmlValidator) : base(htmlValidator)
        {
        }

        /// <inheritdoc />
        public override IEnumerable<ErrorMessage> Validate(T item, ExportSettings settings)
        {
            // Duplicates are removed because ErrorMessage values from the base checks and from
            // these checks can be equal. ToArray runs every validator once, so callers get a fixed
            // list and not a deferred query.
            return base.Validate(item, settings)
                .Concat(ValidateItemOptions(item, settings))
                .Concat(ValidateItemSettings(item))
                .Distinct()
                .ToArray();
        }

        /// <summary>
        ///     Validates the item options of a given item.
        /// </summary>
        /// <param name="item">The item being validated.</param>
        /// <param name="settings">The export settings.</param>
        /// <returns>An enumerable collection of error messages, or an empty collection if no errors are found.</returns>
        private IEnumerable<ErrorMessage> ValidateItemOptions(T item, ExportSettings settings)
        {
            var errorMessages = Enumerable.Empty<ErrorMessage>();
            if (!item.Options.Any())
            {
                // An item with no options stops here. The correct-answer check and the uniqueness
                // check are skipped, so it reports only this one error.
                return new[] { new ErrorMessage(ErrorLevel.Error, "Answer area: the item does not have any answer options") };
            }
            
            // At least one option must be marked correct. Two or more correct options also pass
            // this check.
            if (!item.Options.Any(x => x.Correct))
            {
                errorMessages = errorMessages.Concat(
                    new[] { new ErrorMessage(ErrorLevel.Error, "Answer area: there is not a single correct answer in the item") });
            }

            foreach (var option in item.Options)
            {
                errorMessages = errorMessages.Concat(ValidateItemOption(option, settings, "Answer area"));
            }
            
            // Options are compared by Id. For example, three options whose Ids are 1, 1 and 2 give
            // 2 distinct Ids against a count of 3, so one error is reported however many
            // duplicates there are.
            if (item.Options.Select(x => x.Id).Distinct().Count() != item.Options.Count())
            {
                errorMessages = errorMessages.Append(new ErrorMessage(ErrorLevel.Error, "Answer area: answer options is not unique"));
            }
            
            return errorMessages;
        }

        /// <summary>
        ///     Validates an item option for a given export settings and component name.
        /// </summary>
        /// <param name="option">The item option being validated.</param>
        /// <param name="settings">The export settings to use for validation.</param>
        /// <param name="componentName">The name of the component being validated.</param>
        /// <returns>A collection of error messages.</returns>
        private IEnumerable<ErrorMessage> ValidateItemOption(ItemOption option, ExportSettings settings, string componentName)
        {
            var errorMessages = Enumerable.Empty<ErrorMessage>();
            
            foreach (var answerColumn in option.AnswerColumns)
            {
                // Media is checked against the target platform for every answer column of the
                // option. All findings are attributed to the component name given by the caller.
                errorMessages = errorMessages.Concat(ValidateMultimedia(answerColumn, settings.TargetPlatform, componentName));
            }
            
            // Rationale text is not exported, so any non-empty value produces a warning and not an
            // error. A null or empty value adds nothing.
            if (!string.IsNullOrEmpty(option.RationaleText))
            {
                errorMessages = errorMessages.Append(new ErrorMessage(ErrorLevel.Warning, componentName + ": rationale text has not been exported"));
            }

            return errorMessages;
        }

        private static IEnumerable<ErrorMessage> ValidateItemSettings(T item)
        {
            // Only the one-third layouts produce a warning. Every other width ratio is assumed to
            // carry over to the export.
            if (item.AnswerWidthRatio is AnswerWidthRatio.LeftThird or AnswerWidthRatio.RightThird)
            {
                yield return new ErrorMessage(ErrorLevel.Warning, "Item settings: column layout proportion has not been exported");
            }
        }
    }
}
