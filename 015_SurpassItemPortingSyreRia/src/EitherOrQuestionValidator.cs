/*
 * Extends the option-question checks for EitherOr items with one rule: exactly one option must be
 * marked correct, and any other count is reported as a single Error.
 */
namespace Surpass.ItemPorting.SyreRia;

public class EitherOrQuestionValidator : ItemOptionsQuestionValidator<EitherOrQuestion>
{
    public EitherOrQuestionValidator(IHtmlValidator htmlValidator)
        : base(htmlValidator)
    {
    }

    public override IEnumerable<ErrorMessage> Validate(EitherOrQuestion item, ExportSettings settings)
    {
        return base.Validate(item, settings)
            .Concat(ValidateItemOptions(item))
            .Distinct()
            .ToArray();
    }

    private static IEnumerable<ErrorMessage> ValidateItemOptions(EitherOrQuestion item)
    {
        // An empty option list skips the rule, while zero correct options or two or more correct
        // options each give the same error.
        if (item.Options.Any())
        {
            if (item.Options.Where(x => x.Correct).Count() != 1)
            {
                yield return new ErrorMessage(ErrorLevel.Error, $"Answer area: EitherOr item should contain only one correct answer");
            }
        }
    }
}
