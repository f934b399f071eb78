
namespace Surpass.Export.SyreRia;

/// <summary>
/// Represents a validator for the <see cref="MultipleResponseQuestion"/>.
/// </summary>
public class MultipleResponseQuestionValidator : ItemOptionsQuestionValidator<MultipleResponseQuestion>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="MultipleResponseQuestionValidator"/> class.
    /// </summary>
    public MultipleResponseQuestionValidator(IHtmlValidator htmlValidator)
        : base(htmlValidator)
    {
    }

    /// <inheritdoc/>
    public override IEnumerable<ErrorMessage> Validate(MultipleResponseQuestion item, ExportSettings settings) =>
        base.Validate(item, settings)
            .Concat(ValidateMaxSelectionSetting(item))
            .Distinct()
            .ToArray();

    private static IEnumerable<ErrorMessage> ValidateMaxSelectionSetting(MultipleResponseQuestion item)
    {
        // Zero or negative limits are also rejected, since anything that does not allow at least
        // two selections is not a valid multiple-response setup.
        if (item.MaxSelections <= 1)
        {
            yield return new ErrorMessage(ErrorLevel.Error, "Item settings: maximum number of candidate selections must be greater than 1 for MRQs");
        }
    }
}
