
/*
 * Validates multiple choice questions by adding two checks to the inherited ones: the number of
 * correct options and whether a table layout is present, with duplicate messages removed.
 */
namespace Surpass.Export.SyreRia;

/// <summary>
/// Represents a validator for the <see cref="MultipleChoiceQuestion"/>.
/// </summary>
public class MultipleChoiceQuestionValidator : ItemOptionsQuestionValidator<MultipleChoiceQuestion>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="MultipleChoiceQuestionValidator"/> class.
    /// </summary>
    public MultipleChoiceQuestionValidator(IHtmlValidator htmlValidator)
        : base(htmlValidator)
    {
    }

    /// <inheritdoc/>
    public override IEnumerable<ErrorMessage> Validate(MultipleChoiceQuestion item, ExportSettings settings) =>
        base.Validate(item, settings)
            .Concat(ValidateItemOptions(item))
            .Concat(ValidateItemSettings(item))
            .Distinct()
            .ToArray();

    private static IEnumerable<ErrorMessage> ValidateItemOptions(MultipleChoiceQuestion item)
    {
        // An empty option list is skipped. Otherwise exactly one option must be correct, so four
        // options with zero or two correct give this Error.
        if (item.Options.Any() && item.Options.Where(x => x.Correct).Count() != 1)
        {
            yield return new ErrorMessage(ErrorLevel.Error, "Answer area: MCQ item should contain only one correct answer");
        }
    }

    private static IEnumerable<ErrorMessage> ValidateItemSettings(MultipleChoiceQuestion item)
    {
        // IsNullOrEmpty means even a whitespace-only layout string is reported.
        if(!string.IsNullOrEmpty(item.TableOptionsHtml))
        {
            yield return new ErrorMessage(ErrorLevel.Error, "Table layout has not been exported");
        }
    }
}
