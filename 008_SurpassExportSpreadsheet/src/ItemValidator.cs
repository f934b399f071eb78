namespace Surpass.Export.Spreadsheet;

/// <summary>
/// Every item can be written to a sheet, so the base validator finds nothing.
/// </summary>
public class ItemValidator<T> : IItemValidator<T>
    where T : Item
{
    public virtual IEnumerable<ErrorMessage> Validate(T item) => [];

    IEnumerable<ErrorMessage> IItemValidator.Validate(Item item) => Validate((T)item);
}

/// <summary>
/// An option question needs options to fill its response columns.
/// </summary>
public class OptionsChoiceQuestionValidator<T> : ItemValidator<T>
    where T : OptionsChoiceQuestion
{
    public override IEnumerable<ErrorMessage> Validate(T item)
    {
        var errors = base.Validate(item);

        return item.Options.Any()
            ? errors
            : errors.Append(new ErrorMessage(ErrorLevel.Error, "Answer options: the question has no options"));
    }
}

/// <summary>
/// The correct answer of an MCQ is one letter, so at most one option may be correct.
/// </summary>
public class McqModelValidator : OptionsChoiceQuestionValidator<MultipleChoiceQuestion>
{
    public override IEnumerable<ErrorMessage> Validate(MultipleChoiceQuestion item)
    {
        var errors = base.Validate(item);

        return item.Options.Count(x => x.Correct) > 1
            ? errors.Append(new ErrorMessage(ErrorLevel.Error, "Correct answer: more than one option is correct"))
            : errors;
    }
}

/// <summary>
/// An MRQ response is written from the single answer column of its option.
/// </summary>
public class MrqModelValidator : OptionsChoiceQuestionValidator<MultipleResponseQuestion>
{
    public override IEnumerable<ErrorMessage> Validate(MultipleResponseQuestion item)
    {
        var errors = base.Validate(item);

        return item.Options.Any(x => x.AnswerColumns.Count() != 1)
            ? errors.Append(new ErrorMessage(ErrorLevel.Error, "Answer options: an option does not have exactly one answer column"))
            : errors;
    }
}
