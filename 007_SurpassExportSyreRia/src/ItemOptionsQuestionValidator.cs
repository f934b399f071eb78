/*
 * Applies the inherited question checks, then checks an options question's answer options and its
 * column layout. Option checks cover emptiness, a missing correct answer, each option's multimedia
 * columns and rationale text, and duplicate ids. The messages are merged, de-duplicated and
 * materialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.SyreRia;

[PublicAPI]
public class ItemOptionsQuestionValidator<T> : QuestionValidator<T> where T : OptionsChoiceQuestion
{
    public ItemOptionsQuestionValidator(IHtmlValidator htmlValidator) : base(htmlValidator)
    {
        //ctor
    }
    
    public override IEnumerable<ErrorMessage> Validate(T item, ExportSettings settings)
    {
        return base.Validate(item, settings)
            .Concat(ValidateItemOptions(item, settings))
            .Concat(ValidateItemSettings(item))
            .Distinct()
            .ToArray();
    }

    private IEnumerable<ErrorMessage> ValidateItemOptions(T item, ExportSettings settings)
    {
        IEnumerable<ErrorMessage> errors = Array.Empty<ErrorMessage>();

        const string componentName = "Answer area";
        
        // With no options, only this error is returned, so the correct-answer and uniqueness
        // checks never report on an empty list.
        if (!item.Options.Any())
            return new[]
            {
                new ErrorMessage(
                    ErrorLevel.Error,
                    $"{componentName}: the item does not have any answer options")
            };

        if (!item.Options.Any(x => x.Correct))
            errors = errors.Concat(new[]
            {
                new ErrorMessage(
                    ErrorLevel.Error,
                    $"{componentName}: there is not a single correct answer in the item")
            });

        // Each option adds its own messages, so three options with rationale text give three
        // identical errors before de-duplication.
        foreach (var option in item.Options)
            errors = errors.Concat(ValidateItemOption(option, settings, componentName));

        // Ids are compared by count: ids 1, 2, 2 give 2 distinct ids against 3 options. The result
        // is one error, however many duplicates there are.
        if (item.Options.Select(x => x.Id).Distinct().Count() != item.Options.Count())
            errors = errors.Append(new ErrorMessage(
                ErrorLevel.Error,
                $"{componentName}: answer options is not unique"
            ));

        return errors;
    }

    private IEnumerable<ErrorMessage> ValidateItemOption(ItemOption option, ExportSettings settings,
        string componentName)
    {
        var errors = Array.Empty<ErrorMessage>().AsEnumerable();

        foreach (var multimediaComponent in option.AnswerColumns)
            errors = errors.Concat(ValidateMultimedia(multimediaComponent, settings.TargetPlatform, componentName));

        if (!string.IsNullOrEmpty(option.RationaleText))
            errors = errors.Append(new ErrorMessage(ErrorLevel.Error,
                $"{componentName}: rationale text has not been exported"));

        return errors;
    }

    private static IEnumerable<ErrorMessage> ValidateItemSettings(T item)
    {
        // A null ratio is compared as the enum's default value. Only the two listed proportions
        // produce the error.
        if (item.AnswerWidthRatio.GetValueOrDefault() == AnswerWidthRatio.e20and80 || item.AnswerWidthRatio.GetValueOrDefault() == AnswerWidthRatio.e80and20)
            yield return new ErrorMessage(ErrorLevel.Error,
                $"Item settings: column layout proportion has not been exported");
    }
}
